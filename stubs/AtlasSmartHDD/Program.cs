// A stand-in for AtlasSmartHDD, the program of this product that the S.M.A.R.T. window's Details
// button starts, which the project does not hold. It names itself and exits.
using System;

namespace AtlasSmartHDD
{
    static class Program
    {
        static void Main()
        {
            Console.WriteLine("AtlasSmartHDD stand-in");
        }
    }
}

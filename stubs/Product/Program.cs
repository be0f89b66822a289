// Stand-in for the product that the installer downloads and launches: the real product and its
// download server cannot be had here. It only says that it ran.
using System;

static class Program
{
    static void Main()
    {
        Console.WriteLine("Product ran from " + AppDomain.CurrentDomain.BaseDirectory);
    }
}

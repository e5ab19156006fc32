/*
 * Command-line entry: with no argument it prints a usage line; otherwise it reads cell B6 of sheet
 * 0 of the named workbook and prints it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

public class CDRUN : java.lang.Object
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"java.lang.Exception"})]
    public static void main(string[] args)
    {

        if (args.Length < 1)
        {
            java.lang.System.@out.println("CDRUN -  SYNTAX  :  CDRUN  <filename>.wl ");
            return;
        }
        else
        {
            // The .wl extension is appended here, so the argument is the bare name.
            string strin = Secure.RetreiveSecure(args[0] + ".wl", 0);
            java.lang.System.@out.println("" + strin);
        }
    }

    public CDRUN()
    {
    }

    public static void Main(string[] args)
    {
        main(args);
    }
}

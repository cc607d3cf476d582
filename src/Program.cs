/*
 * Turns a text file of row numbers into a file of spreadsheet cell formulas by putting "=" and the
 * given column before each line. For column I, a line "42" becomes "=I42". Any existing output
 * file is replaced.
 */
using System;
using System.IO;

namespace ExcelIndex
{
    class Program
    {
        static void Main(string[] args)
        {
            // Needs exactly column, input path and output path; otherwise it prints usage and
            // stops.
            if (args.Length != 3)
            {
                Help();
                return;
            }

            string COL = args[0];
            string Indexes = args[1];
            string Outcsv = args[2];

            if (!File.Exists(Indexes)){
                Console.WriteLine("Infile: " + Indexes + " Does not exist.");
                return;
            }

            string[] lines = File.ReadAllLines(Indexes);

            if (File.Exists(Outcsv))
                File.Delete(Outcsv);

            for(int i = 0; i < lines.Length; i++){
                // Lines are used untrimmed, so an empty line becomes just "=" plus the column.
                lines[i] = "=" + COL + lines[i];
            }
            File.WriteAllLines(Outcsv, lines);
        }

        static void Help()
        {
            Console.WriteLine(
                    "Usage: ExcelIndex.exe COLUMN-HEADER INPUTFILE OUTPUTFILE\n" +
                    "COLUMN-HEADER: Title of column you're accessing. (I.E. data is in column I)\n" +
                    "INPUTFILE: Indexes you want to access in COLUMN-HEADER. One per line.\n" + 
                    "OUTPUTFILE: Location of the csv file you want to output.\n"
                    );
        }
    }
}

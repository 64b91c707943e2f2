using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ShaftModelingTool
{
    /// <summary>
    /// Finds one row in a CSV table: the size tables under parameter/, looked up by shaft diameter,
    /// and iCAD's parts tables, looked up by pattern name. Returns null when no row matches.
    /// </summary>
    internal static class CSVFinder
    {
        //軸径で寸法表を参照（1行目は見出し）、軸径の列を除いた値を返す
        public static List<string> FindCSVParameter(double diameter, string csvPath)
        {
            List<string> row = FindRow(csvPath, true, first => double.TryParse(first, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) && value == diameter);
            return row?.Skip(1).ToList();
        }

        //部品表からパターン名の行を参照し、その行の値をすべて返す
        public static List<string> GetValuesFromPartsCSV(string csvPath, string pattern)
        {
            return FindRow(csvPath, false, first => first == pattern);
        }

        private static List<string> FindRow(string csvPath, bool skipHeader, Func<string, bool> matches)
        {
            using (var reader = new StreamReader(csvPath))
            using (var csv = new CsvReader(reader, new CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
            {
                if (skipHeader) csv.Read();
                while (csv.Read())
                {
                    if (matches(csv.GetField(0))) return csv.Parser.Record.ToList();
                }
            }
            return null;
        }
    }
}

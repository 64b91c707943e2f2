using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ShaftModelingTool
{
    /// <summary>
    /// Reads MachinePartDirSetting.csv in the AppDomain base directory. Its first line is the
    /// machine-part base folder, read by ShaftModeler.GetMachinePartBaseDir; each later line is
    /// KEY,VALUE.
    /// </summary>
    internal static class MachinePartSetting
    {
        //キーの値を返す（ファイルまたはキーがなければnull）
        public static string Get(string key)
        {
            string csvPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MachinePartDirSetting.csv");
            if (!File.Exists(csvPath)) return null;

            using (var reader = new StreamReader(csvPath, Encoding.UTF8))
            {
                reader.ReadLine(); // 1行目は部品フォルダ
                using (var csv = new CsvReader(reader, new CsvConfiguration(CultureInfo.InvariantCulture) { HasHeaderRecord = false }))
                {
                    while (csv.Read())
                    {
                        if (csv.GetField(0) == key) return csv.GetField(1);
                    }
                }
            }
            return null;
        }
    }
}

/*
 * Drives the iCAD session through its macro command interface. The constructor opens the link on a
 * fixed port. Each placement method builds a list of macro lines and hands the whole list to
 * SxSys.command in one call. The lines are section commands starting with ";" or "@", field lines
 * of the form ".NAME /value/ ", and ":" terminators. Text fields are padded to fixed Shift_JIS
 * byte widths by PadRightToBytes. Solidation runs a macro on one segment and then reads the result
 * back through GetActiveModel, GetActiveWF and GetSegList, in that order.
 */
using sxnet;
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Text;

namespace ShaftModelingTool
{
    /// <summary>
    /// Every instance calls SxSys.init in its constructor, and ShaftModeler creates a new instance
    /// for each solidation or tap placement, so init runs once per use rather than once per
    /// session.
    /// </summary>
    internal class ICADmacro
    {
        private const int Port = 3999;

        /// <summary>
        /// A line of spaces sent between field lines to fill the blank continuation slots that
        /// follow each directory and file field; it is sent verbatim.
        /// </summary>
        private const string Space80 = "                                                                                ";
        //iCADが制御できるようにポート番号(3999)を指定
        public ICADmacro()
        {
            SxSys.init(Port);

        }

        //JISパーツ読み込みマクロ
        public void PartsPlace(string path,string name, string ext)
        {
            //名前は40バイトでないといけない！
            List<string> command = new List<string>
            {
                ";BLOAD",
                ";BLOD",
                ";JELM",
                "@IOFF",
                "@IOFF",
                ";LAY",
                ";LOD",
                ".FILE /" + PadRightToBytes(name, 40, Encoding.GetEncoding("shift_jis")) + "/ ",
                ".PASSWD /        /",
                ".DIR1 /" + PadRightToBytes(path, 256, Encoding.GetEncoding("shift_jis")) + "/ ",
                Space80,
                ".DIR2 /                                                                / ",
                Space80,
                ".DIR3 /                                                                / ",
                Space80,
                ".DIR4 /                                                                / ",
                Space80,
                ".FILTYP /" + PadRightToBytes(ext.Replace(".", ""), 50, Encoding.GetEncoding("shift_jis")) + "/ ",
                ".FIL1 /                                                                / ",
                Space80,
                ".FIL2 /                                                                / ",
                Space80,
                ".FIL3 /                                                                / ",
                Space80,
                ".FIL4 /                                                                / ",
                Space80,
                ": "
            };

            // The .FILE name is padded to 40 bytes, .DIR1 to 256 and .FILTYP to 50, and every dot
            // is stripped from the extension first, so ".icd" is sent as "icd". The list is sent
            // with the flag false, whereas the tap macros and Solidation pass true.
            SxSys.command(command.ToArray(), false);
        }

        public void ParaIn(string path,string name, string ext)
        {
            //名前は64バイトでないといけない！
            List<string> command = new List<string>
            {
                ";PSTRAN",
                ";IMP ",
                ".FILENUM /  1/",
                ".FNM1 /" + PadRightToBytes(name + ext, 64, Encoding.GetEncoding("shift_jis")) + "/ ",
                Space80,
                ".FNM2 /                                                                / ",
                Space80,
                ".FNM3 /                                                                / ",
                Space80,
                ".FNM4 /                                                                / ",
                Space80,
                ".DIR1 /" + PadRightToBytes(path, 64, Encoding.GetEncoding("shift_jis")) + "/ ",
                Space80,
                ".DIR2 /                                                                / ",
                Space80,
                ".DIR3 /                                                                / ",
                Space80,
                ".DIR4 /                                                                / ",
                Space80,
                ": ",
                ";JELM",
                "@GO",
                ".SHORI /1/",
                ".PARTSNAME /CF6-A                                   /",
                ".COMMENT1 /新規部品                                /",
                ".COMMENT2 /         /",
                ".CHECKMODE /  0/"
            };

            SxSys.command(command.ToArray(), false);
        }

        


        //2024タップ穴設置マクロ
        public void TapPlace(string JISdir, string zumen, string haichiName, string yobiName, string para_l, string para_d, string para_a, SxPos pos, SxVec zvec, SxVec xvec)
        { 
        // The z and x direction vectors define the placement frame; getEulerAngle turns that frame
        // into the three angles written at the end of the list as .ANGX, .ANGY and .ANGZ with
        // twelve decimals.
        SxMatrix3 orient = new SxMatrix3(zvec, xvec);
        double[] angle = orient.getEulerAngle();


            // The YOBI name is padded to 24 Shift_JIS bytes. The l, d and a values use
            // string.PadRight to 12 characters, which counts characters rather than bytes and
            // leaves longer values unshortened. The position line joins x, y and z with spaces and
            // ends with a comma, using the default double-to-string formatting of the current
            // culture.
            List<string> command = new List<string>
            {
                ";BLOAD",
                ";JLOD",
                ";JELM",
                "@IOFF",
                "@IOFF",
                ";LAY",
                ";LOD",
                ".ZUMEN /" + zumen + "/ ",
                ".DIRx /" + JISdir + "/",
                ".HAICHI /" + haichiName + "/ ",
                ".ATR1 /33554432/",
                ".ATR2 /4       /",
                ".GENTENX /0           /",
                ".GENTENY /0           /",
                ".COMMENT /" + haichiName + "/ ",
                ".ATR3 /436207616   /",
                ".MACVER /1/",
                ":",
                "..HOLATR /1/",
                "..HOLTEG /1/",
                "..HOLNUM /7/",
                "..NPARM1 /16777216/",
                "..PRTVER /1/",
                ".YOBI /" + PadRightToBytes(yobiName, 24, Encoding.GetEncoding("shift_jis")) + "/ ",
                ":",
                ".PARAM /l                                               /",
                ".ATAI /" + para_l.PadRight(12) + "/ ",
                ":",
                ".PARAM /d                                               /",
                ".ATAI /" + para_d.PadRight(12) + "/ ",
                ":",
                ".PARAM /a                                               /",
                ".ATAI /" + para_a.PadRight(12) + "/ ",
                ":",
                ".PARAM /                                                /",
                ".ATAI /0           / ",
                ":",
               "..PRTEND /1/",
               (pos.x + " " + pos.y + " " + pos.z + ","),
               "@GO",
               (".ANGX /" + string.Format("{0:F12}", angle[0]) + "/" + " " + ".ANGY /" + string.Format("{0:F12}", angle[1]) + "/" + " " + ".ANGZ /" + string.Format("{0:F12}",angle[2]) + "/"),
                ": "
            };
                    
            // The exact command list is written to commands.txt in the current working directory
            // before sending, replacing that file on each call, so the last tap macro sent can be
            // inspected after a run.
            File.WriteAllLines("commands.txt", command);
            SxSys.command(command.ToArray(), true);

        }
        /// <summary>
        /// Builds the same macro as TapPlace; the only difference in the list is the fixed non-zero
        /// .GENTENX and .GENTENY values where TapPlace sends zero. ThroughTapGeneration uses it on
        /// its older-version branch.
        /// </summary>
        public void TapPlaceForOldVer(string JISdir, string zumen, string haichiName, string yobiName, string para_l, string para_d, string para_a, SxPos pos, SxVec zvec, SxVec xvec)
        {
            SxMatrix3 orient = new SxMatrix3(zvec, xvec);
            double[] angle = orient.getEulerAngle();


            List<string> command = new List<string>
            {
                ";BLOAD",
                ";JLOD",
                ";JELM",
                "@IOFF",
                "@IOFF",
                ";LAY",
                ";LOD",
                ".ZUMEN /" + zumen + "/ ",
                ".DIRx /" + JISdir + "/",
                ".HAICHI /" + haichiName + "/ ",
                ".ATR1 /33554432/",
                ".ATR2 /4       /",
                ".GENTENX /434.827885  /",
                ".GENTENY /205.860544  /",
                ".COMMENT /" + haichiName + "/ ",
                ".ATR3 /436207616   /",
                ".MACVER /1/",
                ":",
                "..HOLATR /1/",
                "..HOLTEG /1/",
                "..HOLNUM /7/",
                "..NPARM1 /16777216/",
                "..PRTVER /1/",
                ".YOBI /" + PadRightToBytes(yobiName, 24, Encoding.GetEncoding("shift_jis")) + "/ ",
                ":",
                ".PARAM /l                                               /",
                ".ATAI /" + para_l.PadRight(12) + "/ ",
                ":",
                ".PARAM /d                                               /",
                ".ATAI /" + para_d.PadRight(12) + "/ ",
                ":",
                ".PARAM /a                                               /",
                ".ATAI /" + para_a.PadRight(12) + "/ ",
                ":",
                ".PARAM /                                                /",
                ".ATAI /0           / ",
                ":",
               "..PRTEND /1/",
               (pos.x + " " + pos.y + " " + pos.z + ","),
               "@GO",
               (".ANGX /" + string.Format("{0:F12}", angle[0]) + "/" + " " + ".ANGY /" + string.Format("{0:F12}", angle[1]) + "/" + " " + ".ANGZ /" + string.Format("{0:F12}", angle[2]) + "/"),
                ": "
            };

            File.WriteAllLines("commands.txt", command);
            SxSys.command(command.ToArray(), true);

        }

        //solidation
        public SxEntSeg Solidation(SxEntSeg seg)
        {

            // The segment ID is what the @PICKID line selects, so the segment must already exist
            // in the model when the macro runs.
            long ID = seg.ID;

            List<string> commands = new List<string>
            {
                ";SOLID",
                $"@PICKID ID {ID} IDEND",
                "@GO",
                ".SHORI / 0/",
                ";GXDMY"
            };

            // The command call gives back no segment; the solidified result is looked up
            // afterwards from the active model and WF.
            SxSys.command(commands.ToArray(), true);
            SxModel model = GetActiveModel();
            string wfname = GetActiveWF();
            // Lists the segments of the active WF and returns the first entry as the solidified
            // segment; an empty array makes the indexing throw, which the ShaftModeler callers
            // report as status 5.
            SxEntSeg[] solidtemp = GetSegList(wfname,model);

            return solidtemp[0];

        }

        internal SxModel GetActiveModel()
        {
            return SxModel.getActive();
        }

        internal string GetActiveWF()
        {
            SxWF wf = SxWF.getActive();
            // Returns null when no WF is active; otherwise the name is also written to the console
            // before being returned.
            if (wf == null) return null;

            SxInfWF inf = wf.getInf();
            Console.WriteLine("アクティブWF名: " + inf.name);
            return inf.name;
        }

        internal SxEntSeg[] GetSegList(string wfName, SxModel model)
        {
            SxWF wf = model.getWF(wfName);
            // Every lookup calls getSegList with the same fixed arguments 0, 0, true, true.
            return wf.getSegList(0, 0, true, true);
        }

        /// <summary>
        /// Pads or cuts the input so its byte count in the given encoding matches totalByteWidth
        /// when the input is short or long in bytes. Example in Shift_JIS: "AB" at width 5 is 2
        /// bytes, so 3 spaces are appended. Three full-width characters (6 bytes) at width 4 are
        /// cut to their first 4 bytes and decoded back to a string. Input already at the width is
        /// returned unchanged.
        /// </summary>
        public static string PadRightToBytes(string input, int totalByteWidth, Encoding encoding)
        {
            int byteCount = encoding.GetByteCount(input);
            int padding = totalByteWidth - byteCount;

            if (padding > 0)
            {
                // byteが溢れるので、とりあえずchar基準でパディングして短いASCIIを末尾に追加
                input += new string(' ', padding);
            }

            // byte配列に直して確認・補正
            byte[] bytes = encoding.GetBytes(input);
            if (bytes.Length > totalByteWidth)
            {
                // byte数が超えていたら、byte基準で切り詰め
                byte[] trimmed = new byte[totalByteWidth];
                Array.Copy(bytes, trimmed, totalByteWidth);
                input = encoding.GetString(trimmed);
            }

            return input;
        }
    }
}

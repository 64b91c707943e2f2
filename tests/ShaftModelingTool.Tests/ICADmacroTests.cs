/*
 * Checks how ICADmacro prints its parameters to the console, with values padded with spaces or cut
 * to fixed widths counted in Shift_JIS bytes rather than characters. Capture redirects Console.Out
 * around one call so each test can search the printed text, and ShaftModelerTests reuses it.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace ShaftModelingTool.Tests
{
    public class ICADmacroTests
    {
        /// <summary>Runs the action and returns what the sxnet stand-in printed meanwhile.</summary>
        internal static string Capture(Action action)
        {
            // The previous writer is kept so the finally block restores it even when the action
            // throws.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void PartsPlaceSendsFolderNameAndTypeInTheirByteWidths()
        {
            string output = Capture(() => new ICADmacro().PartsPlace("/部品", "軸受", ".icd"));

            // The name's two kanji take four Shift_JIS bytes, so 4 + 36 spaces fill a 40-byte
            // field. The folder takes 5 + 251 = 256 bytes, and the type, without its dot, takes 3
            // + 47 = 50.
            Assert.Contains(".FILE /軸受" + new string(' ', 36) + "/ ", output);
            Assert.Contains(".DIR1 //部品" + new string(' ', 251) + "/ ", output);
            Assert.Contains(".FILTYP /icd" + new string(' ', 47) + "/ ", output);
        }

        [Fact]
        public void ParaInSendsNameWithTypeAndFolderInTheirByteWidths()
        {
            string output = Capture(() => new ICADmacro().ParaIn("/部品", "軸受", ".stp"));

            // Here both fields are 64 bytes wide: the name with its type is 8 + 56, and the folder
            // is 5 + 59.
            Assert.Contains(".FNM1 /軸受.stp" + new string(' ', 56) + "/ ", output);
            Assert.Contains(".DIR1 //部品" + new string(' ', 59) + "/ ", output);
        }

        [Fact]
        public void SolidationSendsItsProcessingOptionAsAParameter()
        {
            ICADmacro macro = new ICADmacro();
            sxnet.SxEntSeg shaft = macro.GetSegList(macro.GetActiveWF(), macro.GetActiveModel())[0];

            Assert.Contains("  .SHORI / 0/", Capture(() => macro.Solidation(shaft)));
        }

        [Fact]
        public void PadRightToBytesPadsAndCutsByShiftJisBytes()
        {
            Encoding shiftJis = Encoding.GetEncoding("shift_jis");

            // The first string is 3 bytes, so 37 spaces reach 40. A longer string is cut at the
            // byte limit instead.
            Assert.Equal("軸A" + new string(' ', 37), ICADmacro.PadRightToBytes("軸A", 40, shiftJis));
            Assert.Equal("AB", ICADmacro.PadRightToBytes("ABC", 2, shiftJis));
        }
    }
}

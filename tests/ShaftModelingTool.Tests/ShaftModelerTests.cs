/*
 * Runs each shaft feature builder end to end and checks its return code and the console text it
 * prints. Builders gives every feature one signature. Run calls a builder on the first segment of
 * the active model at a point along Z and captures its output. The constructor and Dispose rewrite
 * and restore the settings file around each test. Some tests also change a table file or the
 * static SxSys.Inf.level and put it back in a finally block.
 */
using sxnet;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ShaftModelingTool.Tests
{
    /// <summary>
    /// Runs the feature builders as Form1 does, on the first segment of the stand-in's active window
    /// (segment 1, the shaft), with the shipped tables. The settings file gets the ICD keys set, so
    /// that no message box waits for OK, and is put back afterwards.
    /// </summary>
    public class ShaftModelerTests : IDisposable
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string SettingsPath = Path.Combine(BaseDir, "MachinePartDirSetting.csv");
        private static readonly SxVec VecZ = new SxVec(0, 0, 1);
        private static readonly SxVec VecX = new SxVec(1, 0, 0);

        /// <summary>
        /// Every entry takes a position, the target segment, a radius and a distance and returns
        /// the builder's code; only KeySlot uses the distance.
        /// </summary>
        private static readonly Dictionary<string, Func<SxPos, SxEntSeg, double, double, int>> Builders = new Dictionary<string, Func<SxPos, SxEntSeg, double, double, int>>
        {
            { "clipGroove", (p, t, r, d) => ShaftModeler.clipGrooveGeneration(p, VecZ, VecX, t, r) },
            { "Cclip", (p, t, r, d) => ShaftModeler.CtypeClipGeneration(p, VecZ, VecX, t, r) },
            { "Eclip", (p, t, r, d) => ShaftModeler.EtypeClipGeneration(p, VecZ, VecX, t, r) },
            { "KeySlot", (p, t, r, d) => ShaftModeler.KeySlotGeneration(p, VecZ, VecX, t, r, d) },
            { "SingleFlat", (p, t, r, d) => ShaftModeler.SingleFlatGeneration(p, VecZ, VecX, t, r) },
            { "WrenchFlats", (p, t, r, d) => ShaftModeler.WrenchFlatsGeneration(p, VecZ, VecX, t, r) },
            { "Tap_blind", (p, t, r, d) => ShaftModeler.BlindTapGeneration(p, VecZ, VecX, t, r) },
            { "Tap_through", (p, t, r, d) => ShaftModeler.ThroughTapGeneration(p, VecZ, VecX, t, r) },
            { "stepGroove", (p, t, r, d) => ShaftModeler.StepGrooveGeneration(p, VecZ, VecX, t, r) },
        };

        /// <summary>
        /// xUnit creates a new instance for each test, so the original text is read before every
        /// constructor rewrite and is written back by Dispose.
        /// </summary>
        private readonly string shippedSettings = File.ReadAllText(SettingsPath);

        public ShaftModelerTests()
        {
            // The test assembly's own path serves only as a file that exists.
            string anyFile = typeof(ShaftModelerTests).Assembly.Location;
            string tapThroughDir = Path.Combine(SxFileMachinePart.getDirJis(), "3D", "04_ねじ穴", "タップ穴(貫通形状)");
            // Each Replace writes the path directly after the key and its comma, in the key,value
            // form the settings file uses.
            File.WriteAllText(SettingsPath, shippedSettings
                .Replace("C_CLIP_ICD,", "C_CLIP_ICD," + anyFile)
                .Replace("E_CLIP_ICD,", "E_CLIP_ICD," + anyFile)
                .Replace("TAP_BLIND_ICD,", "TAP_BLIND_ICD," + anyFile)
                .Replace("TAP_THROUGH_DIR,", "TAP_THROUGH_DIR," + tapThroughDir));
        }

        public void Dispose() => File.WriteAllText(SettingsPath, shippedSettings);

        private static (int code, string output) Run(string feature, double diameter = 20, double distance = 0)
        {
            int code = 0;
            string output = ICADmacroTests.Capture(() =>
            {
                ICADmacro macro = new ICADmacro();
                SxEntSeg target = macro.GetSegList(macro.GetActiveWF(), macro.GetActiveModel())[0];
                // With distance 5 the point is (0, 0, 5); the default of 0 leaves it at the
                // origin.
                SxPos position = VectorCalculation.CalculateMovingPoint(new SxPos(0, 0, 0), VecZ, distance);
                // The builders take a radius, so the default diameter of 20 becomes 10.
                code = Builders[feature](position, target, diameter / 2, distance);
            });
            return (code, output);
        }

        [Theory]
        [InlineData("clipGroove", "diameter 19, height 1.35")]
        [InlineData("Cclip", "open(mode 1, pattern 20,")]
        [InlineData("Eclip", "open(mode 1, pattern 15,")]
        [InlineData("KeySlot", "size 6 x 25 x 3.5")]
        [InlineData("SingleFlat", "size 20 x 15 x 1.5")]
        [InlineData("WrenchFlats", "size 1.5 x 15 x 20")]
        [InlineData("Tap_blind", "open(mode 0, pattern M6,")]
        [InlineData("Tap_through", ".ATAI /6           / ")]
        [InlineData("stepGroove", "diameter 19.4, height 2.5")]
        public void EachFeatureCutsTheShaftWithSizesFromItsTable(string feature, string fromTable)
        {
            var (code, output) = Run(feature);

            // Code 1 comes with a boolean cut on segment 1 and with a size that can only come from
            // the feature's table row for diameter 20.
            Assert.Equal(1, code);
            Assert.Contains("segment 1.execBoolean(", output);
            Assert.Contains(fromTable, output);
        }

        [Theory]
        [InlineData("clipGroove", 25.5, 2)]
        [InlineData("Cclip", 25.5, 2)]
        [InlineData("Eclip", 25.5, 2)]
        [InlineData("KeySlot", 25.5, 2)]
        [InlineData("SingleFlat", 25.5, 2)]
        [InlineData("WrenchFlats", 25.5, 2)]
        [InlineData("Tap_blind", 25.5, 2)]
        [InlineData("Tap_through", 25.5, 2)]
        [InlineData("stepGroove", 25.5, 2)]
        [InlineData("Cclip", 23, 4)] // 規格にない止め輪
        [InlineData("clipGroove", 23, 3)] // 寸法0
        public void TableErrorsCutNothing(string feature, double diameter, int expected)
        {
            var (code, output) = Run(feature, diameter);

            // Diameter 25.5 gives code 2 for every feature, and 23 gives 4 for the C clip and 3
            // for the clip groove; none of these reaches a boolean cut.
            Assert.Equal(expected, code);
            Assert.DoesNotContain("execBoolean", output);
        }

        [Theory]
        [InlineData("Tap_blind", "9,0", 3)]
        [InlineData("Tap_through", "9,0", 4)]
        [InlineData("Tap_through", "9,M99", 3)] // 部品表にないねじ
        public void TapRowsWithoutAPartAreRefused(string feature, string row, int expected)
        {
            // The row is appended with CRLF and the test then asks for diameter 9, so the lookup
            // finds the added row. The finally block restores the shipped table even when the
            // assertion fails.
            string table = Path.Combine(BaseDir, "parameter", $"ShaftModelingToolLIST_{feature}.csv");
            string shipped = File.ReadAllText(table);
            File.AppendAllText(table, row + "\r\n");
            try
            {
                Assert.Equal(expected, Run(feature, 9).code);
            }
            finally
            {
                File.WriteAllText(table, shipped);
            }
        }

        [Theory]
        [InlineData(0, "createBlend(edges [10, 11],")]
        [InlineData(5, "createBlend(edges [8, 9, 10, 11],")]
        public void KeySlotRoundsBothEndsOnlyAwayFromTheEndFace(double distance, string blend)
        {
            // At distance 0 only edges 10 and 11 are blended, while at 5 edges 8, 9, 10 and 11
            // are, so the rounding of the second end depends on the distance.
            var (code, output) = Run("KeySlot", distance: distance);

            Assert.Equal(1, code);
            Assert.Contains(blend, output);
        }

        [Theory]
        [InlineData("Tap_blind", "open(mode 1, pattern M6,")]
        [InlineData("Tap_through", ".GENTENX /0           /")]
        public void TapsAtLevel3ArePlacedWithoutDrilling(string feature, string placement)
        {
            // The level is a static value shared by all tests, so the finally block sets it back
            // to 2 for later tests.
            SxSys.Inf.level = 3;
            try
            {
                var (code, output) = Run(feature);

                Assert.Equal(1, code);
                // At level 3 the blind tap opens with mode 1 instead of 0, and the through tap
                // gets an origin parameter with no boolean cut.
                Assert.Contains(placement, output);
                Assert.DoesNotContain("execBoolean", output);
            }
            finally
            {
                SxSys.Inf.level = 2;
            }
        }
    }
}

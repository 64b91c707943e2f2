/*
 * Cuts standard machining features into a shaft solid and, for clips and taps, places the matching
 * parametric part. Each generator uses the shaft diameter (cylRad × 2) to select a row in a CSV in
 * the "parameter" folder beside the executable, then checks and parses that row. It then builds
 * cutter solids at the given position and frame and subtracts them from target with execBoolean.
 * Ring-shaped cutters are first solidified through ICADmacro. Most generators finish by creating
 * and deleting a throwaway cylinder or block at the work point. Results are integer status codes,
 * and any uncaught exception becomes 5.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Metadata;
using System.Text;
using sxnet;
using CsvHelper;
using System.IO;
using System.Windows.Forms;

namespace ShaftModelingTool
{
    /// <summary>
    /// All members are static; the only shared state is the cached base directory used by
    /// GetMachinePartBaseDir.
    /// </summary>
    internal class ShaftModeler
    {
        //止め輪溝生成(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 5表示 予期せぬエラー)
        public static int clipGrooveGeneration(SxPos position,SxVec cylFaceVecZ, SxVec cylFaceVecX, SxEntSeg target, double cylRad)
        {
            // The catch-all turns any exception from CSV reading, the geometry calls or the macro
            // into status 5, so no exception reaches the caller of any generator.
            try
            {
            //止め輪溝形状csvファイルのパスを取得
            string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_clipGroove.csv");

            //直径参照
            List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
            // The lookup key is the diameter, not the radius. Fewer than two columns, or a
            // non-numeric value in either column, gives status 2, while a value that parses to
            // zero gives 3.
            if (machinePartParameter == null || machinePartParameter.Count < 2) return 2; // 参照エラー
            if (!double.TryParse(machinePartParameter[0], out double clipGrooveDepth)) return 2; // 参照エラー
            if (!double.TryParse(machinePartParameter[1], out double clipGrooveLength)) return 2; // 参照エラー
            if (clipGrooveDepth == 0 || clipGrooveLength == 0) return 3; // 入力値エラー
            
                //溝ブロック生成のための位置、面名称を作成
                SxPos intersectionClip = position;
                // The face normal is reversed so both cylinders extend from the face into the
                // shaft instead of away from it.
                SxVec cylGrooveVecZ = new SxVec(-cylFaceVecZ.x, -cylFaceVecZ.y, -cylFaceVecZ.z);
                SxVec cylGrooveVecX = cylFaceVecX;

                //面に垂直に円柱を作り軸の直径まで移動　溝の形になってくれる（はず
                SxEntSeg cylGrooveStartCylinder = SxEntSeg.createCylinder3D(intersectionClip, cylRad * 2, clipGrooveLength, cylGrooveVecZ, cylGrooveVecX);
                // The inner cylinder receives the first CSV value in the same argument slot that
                // takes the shaft diameter above, so their difference is a ring. With a shaft
                // diameter of 20 and a value of 19, the ring wall is (20 − 19) / 2 = 0.5 thick and
                // clipGrooveLength long.
                SxEntSeg cylGrooveCylinder = SxEntSeg.createCylinder3D(intersectionClip, clipGrooveDepth, clipGrooveLength, cylGrooveVecZ, cylGrooveVecX);

                //溝ブロックと軸の差
                SxEntSeg[] cutCylClip = { cylGrooveCylinder };
                // Mode 2 is the difference used for every groove here: the listed cutters are
                // removed from the segment the call is made on, so the inner cylinder is taken out
                // of the outer one.
                SxEntSeg mergeCylClip = cylGrooveStartCylinder.execBoolean(cutCylClip, 2);

                //ひたすらソリッド化
                ICADmacro macro = new ICADmacro();
                // The ring is solidified before being used as a cutter; the returned segment is
                // whatever Solidation finds first in the active WF.
                mergeCylClip = macro.Solidation(mergeCylClip);

                //溝生成
                SxEntSeg[] combineShaftClip = { mergeCylClip };
                // Subtracting the ring from the shaft leaves the groove at the face position.
                target = target.execBoolean(combineShaftClip, 2);

                ResetCylinder(intersectionClip);
                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }
        }
        //止め輪C形(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 4表示 配置エラー 5表示 予期せぬエラー)
        public static int CtypeClipGeneration(SxPos position, SxVec cylFaceVecZ, SxVec cylFaceVecX, SxEntSeg target, double cylRad)
        {
            // Cuts the same ring groove as clipGrooveGeneration and then places a C-type clip. The
            // CSV row supplies a part number in column 0 and groove values in columns 1 and 2.
            try
            {
                //止め輪形状csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_Cclip.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // 直接呼出はパラメータ番号2があるか（=3列）で判定
                if (machinePartParameter == null || machinePartParameter.Count < 3) return 2; // 参照エラー
                string clipPartsNumber = machinePartParameter[0];
                // A part number of "0" marks a diameter with no clip and gives status 4 before any
                // geometry is built.
                if (clipPartsNumber == "0") return 4; // 配置エラー
                if (!double.TryParse(machinePartParameter[1], out double clipGrooveWidth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[2], out double clipGrooveLength)) return 2; // 参照エラー
                // The width goes into the argument slot that takes the shaft diameter for the
                // outer cylinder, exactly as the depth does in clipGrooveGeneration.
                if (clipGrooveWidth == 0 || clipGrooveLength == 0) return 3; // 入力値エラー

                //止め輪用溝の位置、面名称を作成
                SxPos intersectionClip = position;
                SxVec cylGrooveVecZ = new SxVec(-cylFaceVecZ.x, -cylFaceVecZ.y, -cylFaceVecZ.z);
                SxVec cylGrooveVecX = cylFaceVecX;
                //yベクトルは外積から出しておく
                SxVec cylGrooveVecY = VectorCalculation.CrossAndNormalize(cylGrooveVecX, cylGrooveVecZ);

                //溝の円柱作成（溝の横幅の円柱と軸径幅の円柱
                SxEntSeg cylGrooveStartCylinder = SxEntSeg.createCylinder3D(intersectionClip, cylRad * 2, clipGrooveLength, cylGrooveVecZ, cylGrooveVecX);
                SxEntSeg cylGrooveCylinder = SxEntSeg.createCylinder3D(intersectionClip, clipGrooveWidth, clipGrooveLength, cylGrooveVecZ, cylGrooveVecX);

                //溝作成（円柱の差から）
                SxEntSeg[] cutCylClip = { cylGrooveCylinder };
                SxEntSeg mergeCylClip = cylGrooveStartCylinder.execBoolean(cutCylClip, 2);

                //ひたすらソリッド化
                ICADmacro macro = new ICADmacro();
                mergeCylClip = macro.Solidation(mergeCylClip);

                //軸と溝の差
                SxEntSeg[] combineShaftClip = { mergeCylClip };
                target = target.execBoolean(combineShaftClip, 2);

                //止め輪C形図番
                string clipICDDir = MachinePartSetting.Get("C_CLIP_ICD");
                // File.Exists is false for a null path as well as a missing file, so an unset key
                // also shows the dialog and falls back to the library path under getDirJis.
                if (!System.IO.File.Exists(clipICDDir))
                {
                    System.Windows.Forms.MessageBox.Show(
                    "MachinePartDirSetting.csvから値を読み込めませんでした。\niCADのJISパーツを読み込みます。",
                    "部品パス設定",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                    clipICDDir = Path.Combine(SxFileMachinePart.getDirJis(), "3D", "09_止め輪", "Ｃ形止め輪", "軸用", "軸用@3D(1).icd");
                }
                // The part file is opened with mode 1 and the CSV part number as its pattern, at
                // the groove point. The Y direction from the cross product of X and the reversed Z
                // is passed first, and the face X second.
                SxFileMachinePart clipParameterized = new SxFileMachinePart(clipICDDir);

                //止め輪配置
                clipParameterized.open(1, clipPartsNumber, intersectionClip, cylGrooveVecY, cylGrooveVecX, false);

                ResetCylinder(intersectionClip);

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }
        }
        //止め輪E形(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 4表示 配置エラー 5表示 予期せぬエラー)
        public static int EtypeClipGeneration(SxPos position, SxVec cylFaceVecZ, SxVec cylFaceVecX, SxEntSeg target, double cylRad)
        {
            // Follows CtypeClipGeneration step for step; only the CSV file, the setting key and
            // the fallback part path differ.
            try
            {
                //止め輪形状csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_Eclip.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // 直接呼出はパラメータ番号2があるか（=3列）で判定
                if (machinePartParameter == null || machinePartParameter.Count < 3) return 2; // 参照エラー
                string clipPartsNumber = machinePartParameter[0];
                if (clipPartsNumber == "0") return 4; // 配置エラー
                if (!double.TryParse(machinePartParameter[1], out double clipGrooveWidth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[2], out double clipGrooveLength)) return 2; // 参照エラー
                if (clipGrooveWidth == 0 || clipGrooveLength == 0) return 3; // 入力値エラー

                //止め輪用溝の位置、面名称を作成
                SxPos intersectionClip = position;
                SxVec cylGrooveVecZ = new SxVec(-cylFaceVecZ.x, -cylFaceVecZ.y, -cylFaceVecZ.z);
                SxVec cylGrooveVecX = cylFaceVecX;
                //yベクトルは外積から出しておく
                SxVec cylGrooveVecY = VectorCalculation.CrossAndNormalize(cylGrooveVecX, cylGrooveVecZ);

                //溝の円柱作成（溝の横幅の円柱と軸径幅の円柱
                SxEntSeg cylGrooveStartCylinder = SxEntSeg.createCylinder3D(intersectionClip, cylRad * 2, clipGrooveLength, cylGrooveVecZ, cylGrooveVecX);
                SxEntSeg cylGrooveCylinder = SxEntSeg.createCylinder3D(intersectionClip, clipGrooveWidth, clipGrooveLength, cylGrooveVecZ, cylGrooveVecX);

                //溝作成（円柱の差から）
                SxEntSeg[] cutCylClip = { cylGrooveCylinder };
                SxEntSeg mergeCylClip = cylGrooveStartCylinder.execBoolean(cutCylClip, 2);

                //ひたすらソリッド化
                ICADmacro macro = new ICADmacro();

                mergeCylClip = macro.Solidation(mergeCylClip);

                //軸と溝の差
                SxEntSeg[] combineShaftClip = { mergeCylClip };
                target = target.execBoolean(combineShaftClip, 2);

                //止め輪E形図番
                string clipICDDir = MachinePartSetting.Get("E_CLIP_ICD");
                if (!File.Exists(clipICDDir))
                {
                    System.Windows.Forms.MessageBox.Show(
                    "MachinePartDirSetting.csvから値を読み込めませんでした。\niCADのJISパーツを読み込みます。",
                    "部品パス設定",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                    clipICDDir = Path.Combine(SxFileMachinePart.getDirJis(), "3D", "09_止め輪", "Ｅ形止め輪", "Ｅ形止め輪@3D(1).icd");
                }
                SxFileMachinePart clipParameterized = new SxFileMachinePart(clipICDDir);

                //止め輪配置
                clipParameterized.open(1, clipPartsNumber, intersectionClip, cylGrooveVecY, cylGrooveVecX, false);

                ResetCylinder(intersectionClip);

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }
        }
        //キー溝生成(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 5表示 予期せぬエラー)
        public static int KeySlotGeneration(SxPos position, SxVec endFaceVecZ, SxVec endFaceVecX, SxEntSeg target, double cylRad, double distance)
        {
            try
            {
                //キー溝形状csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_KeySlot.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // Column 0 is the slot depth, column 1 its width and column 2 its length; all
                // three must parse and be non-zero.
                if (machinePartParameter == null || machinePartParameter.Count < 3) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[0], out double keySlotDepth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[1], out double keySlotWidth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[2], out double keySlotLength)) return 2; // 参照エラー
                if (keySlotDepth == 0 || keySlotWidth == 0 || keySlotLength == 0) return 3; // 入力値エラー

                //キー溝用ブロックの位置、面名称を作成
                SxVec endFaceVecX1 = endFaceVecX;
                // X2 is the unit vector perpendicular to both the end-face X and Z, used as the
                // sideways direction across the slot.
                SxVec endFaceVecX2 = VectorCalculation.CrossAndNormalize(endFaceVecX, endFaceVecZ);
                // The block corner moves cylRad − depth along X and half the width back along X2,
                // centring the block sideways on the axis line. With cylRad 10, depth 4 and width
                // 6, the corner lies 6 along X and −3 along X2, 4 short of the radius.
                SxPos intersection = new SxPos(position.x + endFaceVecX1.x * (cylRad - keySlotDepth) - endFaceVecX2.x * (keySlotWidth / 2), position.y + endFaceVecX1.y * (cylRad - keySlotDepth) - endFaceVecX2.y * (keySlotWidth / 2), position.z + endFaceVecX1.z * (cylRad - keySlotDepth) - endFaceVecX2.z * (keySlotWidth / 2));
                //キー溝用ブロック作成
                SxEntSeg keySlotBlock = SxEntSeg.createBlock3D(intersection, keySlotWidth, keySlotLength, keySlotDepth, endFaceVecX1, endFaceVecX2);
                // The edge indices chosen below rely on the order getEdgeList returns for a
                // freshly created block.
                SxEdge[] edge = keySlotBlock.getEdgeList();

                //両球の位置で召喚したエッジをR指定
                SxEdge[] edge1;
                // With distance 0, only edges 10 and 11 are rounded; any other distance, including
                // negative values, rounds edges 8 to 11.
                if (distance == 0)
                {
                    edge1 = new SxEdge[] { edge[10], edge[11] };
                }
                else
                {
                    edge1 = new SxEdge[] { edge[8], edge[9], edge[10], edge[11] };
                }
                // The blend radius is half the slot width, so a width of 6 gives a radius of 3 on
                // each selected edge.
                keySlotBlock.createBlend(edge1, keySlotWidth / 2, 1);
                SxEntSeg[] cutShaftKeySlot = { keySlotBlock };
                target = target.execBoolean(cutShaftKeySlot, 2);

                ResetBlock(intersection);

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }

        }
        //1面幅(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 5表示 予期せぬエラー)
        public static int SingleFlatGeneration(SxPos position, SxVec endFaceVecZ, SxVec endFaceVecX, SxEntSeg target, double cylRad)
        {
            try
            {
                //1面幅形状csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_SingleFlat.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // Column 0 is the flat depth and column 1 its length; both must parse and be
                // non-zero.
                if (machinePartParameter == null || machinePartParameter.Count < 2) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[0], out double singleFlatDepth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[1], out double singleFlatLength)) return 2; // 参照エラー
                if (singleFlatDepth == 0 || singleFlatLength == 0) return 3; // 入力値エラー

                //1面用ブロックの位置、面名称を作成
                SxVec endFaceVecX1 = endFaceVecX;
                SxVec endFaceVecX2 = VectorCalculation.CrossAndNormalize(endFaceVecX, endFaceVecZ);
                // The corner sits cylRad − depth along X and a full radius back along X2, and the
                // block is a full diameter wide. With cylRad 10 and depth 2, the corner is 8 along
                // X and −10 along X2, and the block is 20 wide, so it spans the whole section
                // beyond that depth.
                SxPos intersection = new SxPos(position.x + endFaceVecX1.x * (cylRad - singleFlatDepth) - endFaceVecX2.x * cylRad, position.y + endFaceVecX1.y * (cylRad - singleFlatDepth) - endFaceVecX2.y * cylRad, position.z + endFaceVecX1.z * (cylRad - singleFlatDepth) - endFaceVecX2.z * cylRad);
                //1面用ブロック作成
                SxEntSeg singleFlatBlock = SxEntSeg.createBlock3D(intersection, cylRad * 2, singleFlatLength, singleFlatDepth, endFaceVecX1, endFaceVecX2);
                SxEntSeg[] cutShaftSingleFlat = { singleFlatBlock };
                target = target.execBoolean(cutShaftSingleFlat, 2);

                ResetBlock(intersection);

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }

        }
        //2面幅(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 5表示 予期せぬエラー)
        public static int WrenchFlatsGeneration(SxPos position, SxVec endFaceVecZ, SxVec endFaceVecX, SxEntSeg target, double cylRad)
        {
            try
            {
                //2面幅形状csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_WrenchFlats.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // Column 0 is the width across the flats and column 1 the length of the flats.
                if (machinePartParameter == null || machinePartParameter.Count < 2) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[0], out double wrenchFlatsWidth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[1], out double wrenchFlatsLength)) return 2; // 参照エラー
                if (wrenchFlatsWidth == 0 || wrenchFlatsLength == 0) return 3; // 入力値エラー

                //2面用ブロックの位置、面名称を作成
                SxVec endFaceVecX1 = endFaceVecX;
                SxVec endFaceVecX2 = VectorCalculation.CrossAndNormalize(endFaceVecX, endFaceVecZ);
                // Both corners start a radius back along X. The first is also a radius back along
                // X2, and the second is half the flat width forward along X2.
                SxPos intersection1 = new SxPos(position.x - (endFaceVecX1.x + endFaceVecX2.x) * cylRad, position.y - (endFaceVecX1.y + endFaceVecX2.y) * cylRad, position.z - (endFaceVecX1.z + endFaceVecX2.z) * cylRad);
                SxPos intersection2 = new SxPos(position.x - endFaceVecX1.x * cylRad + endFaceVecX2.x * (wrenchFlatsWidth / 2), position.y - endFaceVecX1.y * cylRad + endFaceVecX2.y * (wrenchFlatsWidth / 2), position.z - endFaceVecX1.z * cylRad + endFaceVecX2.z * (wrenchFlatsWidth / 2));
                //2面用ブロック作成
                SxEntSeg wrenchFlatsBlock = SxEntSeg.createBlock3D(intersection1, cylRad - wrenchFlatsWidth / 2, wrenchFlatsLength, cylRad * 2, endFaceVecX1, endFaceVecX2);
                SxEntSeg wrenchFlatsBlock2 = SxEntSeg.createBlock3D(intersection2, cylRad - wrenchFlatsWidth / 2, wrenchFlatsLength, cylRad * 2, endFaceVecX1, endFaceVecX2);
                SxEntSeg[] cutShaftWrenchFlats = { wrenchFlatsBlock, wrenchFlatsBlock2 };
                // Both blocks are removed from the shaft in a single boolean call.
                target = target.execBoolean(cutShaftWrenchFlats, 2);

                ResetBlock(intersection2);

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }
        }
        //ねじ穴（止まり穴）(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 5表示 予期せぬエラー)
        public static int BlindTapGeneration(SxPos position, SxVec endFaceVecZ, SxVec endFaceVecX, SxEntSeg target, double cylRad)
        {
            try
            {
                //ねじ穴csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_Tap_blind.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // Only column 0, the tap part number, is read: a null row gives status 2 and a
                // part number of "0" gives 3.
                if (machinePartParameter == null) return 2; // 参照エラー
                string partsNumberTap = machinePartParameter[0];

                if (partsNumberTap == "0") return 3; // 入力値エラー

                //ねじ穴円柱用ブロックの位置、面名称を作成
                SxVec endFaceVecZ1 = endFaceVecZ;
                SxVec endFaceVecX1 = endFaceVecX;
                SxVec endFaceVecX2 = VectorCalculation.CrossAndNormalize(endFaceVecX, endFaceVecZ);
                // The work point lies on the shaft surface, a radius along X from the given
                // position.
                SxPos intersection = new SxPos(position.x + endFaceVecX1.x * cylRad, position.y + endFaceVecX1.y * cylRad, position.z + endFaceVecX1.z * cylRad);


                string icdDirTapBlind = MachinePartSetting.Get("TAP_BLIND_ICD");
                if (!File.Exists(icdDirTapBlind))
                {
                    System.Windows.Forms.MessageBox.Show(
                    "MachinePartDirSetting.csvから値を読み込めませんでした。\niCADのJISパーツを読み込みます。",
                    "部品パス設定",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                    icdDirTapBlind = Path.Combine(SxFileMachinePart.getDirJis(), "3D", "04_ねじ穴", "タップ穴(下穴連動)", "タップ穴(下穴連動)@3D.icd");
                }
                SxFileMachinePart tapBlindParameterized = new SxFileMachinePart(icdDirTapBlind);

                //V12以上かつ契約Lv3以上は穴を開けずとも配置できる
                SxInfSys inf = SxSys.getInf();
                // Sessions that pass this version and level test place the tap part directly with
                // mode 1 and no pre-cut. Others first cut a small pilot hole and then place with
                // mode 0.
                if (inf.version >= 8 && inf.level >= 3)
                {
                    // 配置失敗時は無視する
                    PlaceParametricPart(tapBlindParameterized, 1, partsNumberTap, intersection, endFaceVecZ1, endFaceVecX2);
                }
                else
                {
                    //ねじ穴円柱用ブロック作成&穴あけ
                    SxVec inverted = VectorCalculation.InvertVector(endFaceVecX1);
                    // The pilot is created with size cylRad × 0.1 and length cylRad along the
                    // reversed X, from the surface point toward the axis; for cylRad 10 that is 1
                    // by 10. It is combined with the shaft using mode 1, not the mode 2 used for
                    // the other cuts.
                    SxEntSeg cylinderTap = SxEntSeg.createCylinder3D(intersection, cylRad * 0.1, cylRad, inverted, endFaceVecX2);
                    SxEntSeg[] cutShaftTap = { cylinderTap };
                    target = target.execBoolean(cutShaftTap, 1);

                    // 配置失敗時は無視する
                    PlaceParametricPart(tapBlindParameterized, 0, partsNumberTap, intersection, endFaceVecZ1, endFaceVecX2);
                    // Only this branch ends with the throwaway cylinder; the direct-placement
                    // branch leaves nothing to clear.
                    ResetCylinder(intersection);
                }

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }
        }

        // シリンダー/ブロック以外用 安全な配置関数（とりあえず失敗しても無視）
        private static void PlaceParametricPart(SxFileMachinePart partFile, int mode, string pattern, SxPos position, SxVec zVec, SxVec yVec)
        {
            // Only SxException is swallowed, so a failed placement still lets the generator return
            // status 1. Any other exception reaches the caller's catch and becomes status 5.
            try
            {
                partFile.open(mode, pattern, position, zVec, yVec, false);
            }
            catch (SxException)
            {
            }
        }


        //ねじ穴（貫通穴）(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 4表示 配置エラー 5予期せぬエラー)

        public static int ThroughTapGeneration(SxPos position, SxVec endFaceVecZ, SxVec endFaceVecX, SxEntSeg target, double cylRad)

        {
            try
            {
                //ねじ穴csvファイルのパスを取得
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_Tap_through.csv");

                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                if (machinePartParameter == null) return 2; // 参照エラー
                // Column 0 of the row is a tap pattern. It serves as the YOBI name in the macro,
                // is appended to the placement-name prefix, and is the key into the parts CSV.
                string tapPatterns = machinePartParameter[0];
                if (tapPatterns == "0") return 4; // 配置エラー

                //ねじ穴円柱用ブロックの位置、面名称を作成

                SxVec endFaceVecX1 = endFaceVecX;
                SxVec endFaceVecX2 = VectorCalculation.CrossAndNormalize(endFaceVecX, endFaceVecZ);

                // Four settings supply the part directory, the parts CSV name inside it, the
                // drawing name and the placement-name prefix.
                string tapThroughDir = MachinePartSetting.Get("TAP_THROUGH_DIR");
                string tapThroughCsv = MachinePartSetting.Get("TAP_THROUGH_CSV");
                string tapThroughDrawing = MachinePartSetting.Get("TAP_THROUGH_DRAWING");
                string tapThroughPlacement = MachinePartSetting.Get("TAP_THROUGH_PLACEMENT_PREFIX") + tapPatterns;

                // Here the existence check is on the directory rather than on a file; only the
                // directory falls back, while the CSV, drawing and prefix settings are used as
                // read.
                if (!Directory.Exists(tapThroughDir))
                {
                    MessageBox.Show(
                        "MachinePartDirSetting.csvから値を読み込めませんでした。\niCADのJISパーツを読み込みます。",
                        "部品パス設定",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    tapThroughDir = Path.Combine(SxFileMachinePart.getDirJis(), "3D", "04_ねじ穴", "タップ穴(貫通形状)");
                }

                string tapICDDir = Path.Combine(tapThroughDir, tapThroughCsv);
                // The parts CSV row for the pattern must hold at least four values; columns 2 and
                // 3 become the d and a macro parameters, otherwise status 3 is returned.
                List<string> parametersFromPartsCSV = CSVFinder.GetValuesFromPartsCSV(tapICDDir, tapPatterns);

                if (parametersFromPartsCSV == null || parametersFromPartsCSV.Count < 4) return 3; // 入力値エラー

                // The shaft diameter is rounded and formatted with eight decimals, so cylRad 10
                // gives "20.00000000", and is sent as the l parameter.
                string diameter = Math.Round(cylRad * 2, 8).ToString("F8");
                string radius = parametersFromPartsCSV[2];
                string depth = parametersFromPartsCSV[3];

                //ここでバージョン分け
                SxInfSys inf = SxSys.getInf();
                // Uses the same version and level test as BlindTapGeneration.
                if (inf.version >= 8 && inf.level >= 3)
                {
                    // The newer path places at a point a radius back along X2 from the given
                    // position, with no pre-cut, oriented by the end-face Z and X.
                    SxPos intersectionNew = new SxPos(position.x - (endFaceVecX2.x) * (cylRad), position.y - (endFaceVecX2.y) * (cylRad), position.z - (endFaceVecX2.z) * (cylRad));

                    // 配置失敗時は無視する
                    try
                    {
                        ICADmacro macro = new ICADmacro();
                        macro.TapPlace(tapThroughDir, tapThroughDrawing, tapThroughPlacement, tapPatterns, diameter, radius, depth, intersectionNew, endFaceVecZ, endFaceVecX1);
                    }
                    catch (SxException)
                    {
                    }

                    // Status 1 is returned even when the macro raised an SxException.
                    return 1; // 正常終了
                }

                else //旧バージョンは穴あけ後にマクロで配置する
                {
                    // The older path works from the surface point a radius along X and later
                    // places with Z and X2 instead of Z and X.
                    SxPos intersection = new SxPos(position.x + endFaceVecX1.x * cylRad, position.y + endFaceVecX1.y * cylRad, position.z + endFaceVecX1.z * cylRad);
                    SxVec inverted = VectorCalculation.InvertVector(endFaceVecX1);

                    //ねじ穴の穴あけ
                    SxEntSeg cylinderTap = SxEntSeg.createCylinder3D(intersection, cylRad * 0.1, cylRad * 2, inverted, endFaceVecX2);
                    SxEntSeg[] cutShaftTap = { cylinderTap };
                    target = target.execBoolean(cutShaftTap, 1);

                    // 配置失敗時は無視する
                    try
                    {
                        ICADmacro macro = new ICADmacro();
                        macro.TapPlaceForOldVer(tapThroughDir, tapThroughDrawing, tapThroughPlacement, tapPatterns, diameter, radius, depth, intersection, endFaceVecZ, endFaceVecX2);
                    }
                    catch (SxException)
                    {
                    }
                    ResetCylinder(intersection);
                    return 1; // 正常終了
                }
            }
            catch
            {
                return 5; // 予期せぬエラー
            }

        }
        //段付きシャフト溝作成(1表示 正常終了　2表示 　参照エラー 3表示　入力値エラー 5表示 予期せぬエラー)
        public static int StepGrooveGeneration(SxPos intersection, SxVec cylFaceVecZ, SxVec cylFaceVecX, SxEntSeg target, double cylRad)
        {
            try
            {
                // Unlike the clip grooves, the face Z is used as given rather than reversed, so
                // the cutters extend along the face normal.
                SxVec cylGrooveVecZ = cylFaceVecZ;
                SxVec cylGrooveVecX = cylFaceVecX;
                SxPos intersectionOgee = intersection;

                //ここでcsv参照
                string csvfilePath = GetCsvFilePath("ShaftModelingToolLIST_stepGroove.csv");
                //直径参照
                List<string> machinePartParameter = CSVFinder.FindCSVParameter(cylRad * 2, csvfilePath);
                // Column 0 is the inner size and column 1 the groove length, with the same status
                // 2 and 3 rules as the clip groove.
                if (machinePartParameter == null || machinePartParameter.Count < 2) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[0], out double stepGrooveDepth)) return 2; // 参照エラー
                if (!double.TryParse(machinePartParameter[1], out double stepGrooveLength)) return 2; // 参照エラー
                if (stepGrooveDepth == 0 || stepGrooveLength == 0) return 3; // 入力値エラー

                SxEntSeg cylGrooveStepCylinder = SxEntSeg.createCylinder3D(intersectionOgee, cylRad * 2, stepGrooveLength, cylGrooveVecZ, cylGrooveVecX);
                SxEntSeg cylGrooveCurveCylinder = SxEntSeg.createCylinder3D(intersectionOgee, stepGrooveDepth, stepGrooveLength, cylGrooveVecZ, cylGrooveVecX);
                SxEntSeg[] cutCylOgee = { cylGrooveCurveCylinder };
                // As in the clip grooves, the cylinder sized by column 0 is removed from a
                // full-diameter one, leaving a ring that is solidified and then subtracted from
                // the shaft.
                SxEntSeg mergeCylOgee = cylGrooveStepCylinder.execBoolean(cutCylOgee, 2);

                ICADmacro macro = new ICADmacro();

                mergeCylOgee = macro.Solidation(mergeCylOgee);

                SxEntSeg[] combineShaftOgee = { mergeCylOgee };

                target = target.execBoolean(combineShaftOgee, 2);

                ResetCylinder(intersectionOgee);

                return 1; // 正常終了
            }
            catch
            {
                return 5; // 予期せぬエラー
            }
        }
        //csvファイル参照メソッド
        private static string GetCsvFilePath(string fileName)
        {
            // Paths resolve against the running assembly's folder, not the working directory:
            // <assembly folder>\parameter\<fileName>.
            string assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string assemblyDir = Path.GetDirectoryName(assemblyPath);
            return Path.Combine(assemblyDir, "parameter", fileName);
        }
        //上記csvファイル参照で使用する際に円柱削除するメソッド
        public static void ResetCylinder(SxPos posi)
        {
            // Creates a 10 by 10 cylinder at the point along world Y and deletes it at once, so
            // the model geometry ends as it began; the point is the only input that varies.
            SxVec initializeVecZ = new SxVec(0, 1, 0);
            SxVec initializeVecX = new SxVec(1, 0, 0);
            SxEntSeg initializeCylinder = SxEntSeg.createCylinder3D(posi, 10, 10, initializeVecZ, initializeVecX);
            initializeCylinder.delete();
        }

        //上記csvファイル参照で使用する際にブロック削除するメソッド
        public static void ResetBlock(SxPos posi)
        {
            SxVec initializeVecZ = new SxVec(0, 1, 0);
            SxVec initializeVecX = new SxVec(1, 0, 0);
            // Same create-and-delete pattern with a 30 × 20 × 10 block at the given point.
            SxEntSeg initializeBlock = SxEntSeg.createBlock3D(posi, 30, 20, 10, initializeVecZ, initializeVecX);
            initializeBlock.delete();
        }
        /// <summary>
        /// Holds the first result of GetMachinePartBaseDir for the life of the process, fallback
        /// included; nothing clears it.
        /// </summary>
        private static string _cachedMachinePartBaseDir;

        public static string GetMachinePartBaseDir()
        {
            // すでにキャッシュされてたらそれを返す
            if (_cachedMachinePartBaseDir != null)
                return _cachedMachinePartBaseDir;

            // CSVの参照先パスを取得
            string csvPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MachinePartDirSetting.csv");

            // 一旦未取得状態で初期化
            string parsedPath = null;

            // Only the first line is read, as UTF-8, and trimmed; a missing file or any read error
            // leaves parsedPath null.
            if (File.Exists(csvPath))
            {
                try
                {
                    using (var reader = new StreamReader(csvPath, Encoding.UTF8))
                    {
                        string line = reader.ReadLine(); // 1行目
                        if (!string.IsNullOrWhiteSpace(line))
                            parsedPath = line.Trim();
                    }
                }
                catch
                {
                    // 読み込みに失敗しても落とさない
                }
            }

            // 読めたパスが存在していればそれを使う
            if (!string.IsNullOrEmpty(parsedPath) && Directory.Exists(parsedPath))
            {
                // A path is kept only if it names an existing directory; otherwise getDirJis
                // supplies the default, and whichever value results is cached.
                _cachedMachinePartBaseDir = parsedPath;
            }
            else
            {
                // 読めなかったら既定のICADパスにフォールバック
                _cachedMachinePartBaseDir = SxFileMachinePart.getDirJis();
            }

            return _cachedMachinePartBaseDir;
        }

    }
}

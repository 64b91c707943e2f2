/*
 * Reads the form's boxes as numbers, turns them into a placement frame on the first segment of the
 * active WF, and passes that to one ShaftModeler method per shape button, showing the returned
 * code as text. The two file buttons share OpenFile, which splits the chosen path and hands it to
 * a method on the single ICADmacro connection.
 */
using sxnet;
using System;
using System.IO;
using System.Windows.Forms;

namespace ShaftModelingTool
{
    public partial class Form1 : Form
    {
        //ShaftModelerの戻り値(1 正常終了 2 参照エラー 3 入力値エラー 4 配置エラー 5 予期せぬエラー)
        private static readonly string[] ResultMessages = { "", "正常終了", "参照エラー", "入力値エラー", "配置エラー", "予期せぬエラー" };

        //iCADとの接続
        private readonly ICADmacro macro;

        public Form1()
        {
            InitializeComponent();
            // Created once per form, so every button uses the same connection.
            macro = new ICADmacro();
        }

        //入力値を読み込み、アクティブWFの先頭セグメントを対象に形状を作成して結果を表示
        //builderの引数: 配置点, Z方向, X方向, 対象, 軸半径, 距離
        private void Generate(Func<SxPos, SxVec, SxVec, SxEntSeg, double, double, int> builder)
        {
            // The order of this array fixes the indices read below: 0–2 origin, 3–5 Z direction,
            // 6–8 X direction, 9 diameter, 10 distance.
            TextBox[] boxes = { textBoxOriginX, textBoxOriginY, textBoxOriginZ, textBoxVecZX, textBoxVecZY, textBoxVecZZ, textBoxVecXX, textBoxVecXY, textBoxVecXZ, textBoxDiameter, textBoxDistance };
            double[] values = new double[boxes.Length];
            for (int i = 0; i < boxes.Length; i++)
            {
                // Parsing uses the current culture and stops at the first box that fails, so
                // nothing is built unless all eleven parse.
                if (!double.TryParse(boxes[i].Text, out values[i]))
                {
                    MessageBox.Show("入力値エラー");
                    return;
                }
            }
            SxPos origin = new SxPos(values[0], values[1], values[2]);
            SxVec vecZ = new SxVec(values[3], values[4], values[5]);
            SxVec vecX = new SxVec(values[6], values[7], values[8]);

            // Takes element 0 of the segment list; an empty list makes this index throw.
            SxEntSeg target = macro.GetSegList(macro.GetActiveWF(), macro.GetActiveModel())[0];
            SxPos position = VectorCalculation.CalculateMovingPoint(origin, vecZ, values[10]);
            // The diameter box is halved into a radius, so the default 20 gives 10; the distance
            // goes in as the last argument as well.
            int result = builder(position, vecZ, vecX, target, values[9] / 2, values[10]);
            // The result code picks the message by index, so 1 shows 正常終了.
            MessageBox.Show(ResultMessages[result]);
        }

        /// <summary>
        /// This lambda and the similar ones below drop d, so only the key-slot builder receives the
        /// distance.
        /// </summary>
        private void buttonClipGroove_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.clipGrooveGeneration(p, z, x, t, r));

        private void buttonCtypeClip_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.CtypeClipGeneration(p, z, x, t, r));

        private void buttonEtypeClip_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.EtypeClipGeneration(p, z, x, t, r));

        /// <summary>
        /// Passed as a method group, so KeySlotGeneration gets all six arguments, distance
        /// included.
        /// </summary>
        private void buttonKeySlot_Click(object sender, EventArgs e) => Generate(ShaftModeler.KeySlotGeneration);

        private void buttonSingleFlat_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.SingleFlatGeneration(p, z, x, t, r));

        private void buttonWrenchFlats_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.WrenchFlatsGeneration(p, z, x, t, r));

        private void buttonBlindTap_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.BlindTapGeneration(p, z, x, t, r));

        private void buttonThroughTap_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.ThroughTapGeneration(p, z, x, t, r));

        private void buttonStepGroove_Click(object sender, EventArgs e) => Generate((p, z, x, t, r, d) => ShaftModeler.StepGrooveGeneration(p, z, x, t, r));

        //選んだファイルをフォルダ、拡張子なしの名前、拡張子に分けて渡す
        private static void OpenFile(string initialDirectory, Action<string, string, string> load)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = initialDirectory })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // For C:\parts\a.csv the callback gets "C:\parts", "a" and ".csv", with the dot
                // kept on the extension.
                load(Path.GetDirectoryName(dialog.FileName), Path.GetFileNameWithoutExtension(dialog.FileName), Path.GetExtension(dialog.FileName));
            }
        }

        //部品読込
        private void buttonPartsPlace_Click(object sender, EventArgs e) => OpenFile(ShaftModeler.GetMachinePartBaseDir(), macro.PartsPlace);

        //インポート
        private void buttonParaIn_Click(object sender, EventArgs e) => OpenFile(null, macro.ParaIn);
    }
}

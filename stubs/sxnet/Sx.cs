// Stand-in for sxnet, the .NET API of iCAD SX. iCAD SX is a CAD host that is not here and is not
// rebuilt: this assembly holds only the members that ShaftModelingTool calls. Each call prints one
// line to the console with its arguments and the segment IDs involved, and the active window's
// segment list is kept so that the tool's code runs as it does against iCAD. No solid is modelled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace sxnet
{
    public class SxException : Exception
    {
    }

    public class SxPos
    {
        public double x, y, z;
        public SxPos() { }
        public SxPos(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class SxVec
    {
        public double x, y, z;
        public SxVec(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class SxEdge
    {
        internal readonly int index;
        internal SxEdge(int index) { this.index = index; }
    }

    public class SxInfWF
    {
        public string name;
    }

    public class SxInfSys
    {
        public int version;
        public int level;
    }

    public static class SxSys
    {
        /// <summary>
        /// What getInf reports. The stand-in's contract level is below 3, so the callers take their
        /// older path; only a test's own call sets it higher.
        /// </summary>
        public static readonly SxInfSys Inf = new SxInfSys { version = 8, level = 2 };

        internal static void Log(string call) => Console.WriteLine("sxnet: " + call);

        public static void init(int port) => Log($"SxSys.init({port})");

        public static void command(string[] lines, bool flag)
        {
            Log($"SxSys.command({lines.Length} lines, {flag})");
            foreach (string line in lines) Console.WriteLine("  " + line);
        }

        public static SxInfSys getInf()
        {
            Log($"SxSys.getInf() -> version {Inf.version}, level {Inf.level}");
            return new SxInfSys { version = Inf.version, level = Inf.level };
        }
    }

    public class SxMatrix3
    {
        private readonly SxVec z, x;

        public SxMatrix3(SxVec z, SxVec x) { this.z = z; this.x = x; }

        /// <summary>
        /// Angles in degrees about the fixed X, Y and Z axes of the frame whose columns are X,
        /// Y = Z × X and Z, so that the frame is Rz(angle 2) Ry(angle 1) Rx(angle 0).
        /// </summary>
        public double[] getEulerAngle()
        {
            SxVec y = new SxVec(z.y * x.z - z.z * x.y, z.z * x.x - z.x * x.z, z.x * x.y - z.y * x.x);
            double degree = 180 / Math.PI;
            double[] angle = { Math.Atan2(y.z, z.z) * degree, Math.Asin(-x.z) * degree, Math.Atan2(x.y, x.x) * degree };
            SxSys.Log($"SxMatrix3(z {z}, x {x}).getEulerAngle() -> {string.Join(", ", angle)}");
            return angle;
        }
    }

    public class SxEntSeg
    {
        private static long lastID = 1;
        private readonly int edgeCount;

        public long ID { get; }

        internal SxEntSeg(long id, int edgeCount) { ID = id; this.edgeCount = edgeCount; }

        private static SxEntSeg Create(int edgeCount, string call)
        {
            SxEntSeg seg = new SxEntSeg(++lastID, edgeCount);
            SxWF.Active.segs.Insert(0, seg);
            SxSys.Log($"{call} -> segment {seg.ID}");
            return seg;
        }

        public static SxEntSeg createCylinder3D(SxPos pos, double diameter, double height, SxVec zvec, SxVec xvec)
            => Create(3, $"SxEntSeg.createCylinder3D(pos {pos}, diameter {diameter}, height {height}, z {zvec}, x {xvec})");

        public static SxEntSeg createBlock3D(SxPos pos, double sizeX, double sizeY, double sizeZ, SxVec zvec, SxVec xvec)
            => Create(12, $"SxEntSeg.createBlock3D(pos {pos}, size {sizeX} x {sizeY} x {sizeZ}, z {zvec}, x {xvec})");

        /// <summary>Takes the tools out of the window's list and returns this segment.</summary>
        public SxEntSeg execBoolean(SxEntSeg[] tools, int mode)
        {
            foreach (SxEntSeg tool in tools) SxWF.Active.segs.Remove(tool);
            SxSys.Log($"segment {ID}.execBoolean(tools [{string.Join(", ", tools.Select(t => t.ID))}], mode {mode})");
            return this;
        }

        public SxEdge[] getEdgeList()
        {
            SxSys.Log($"segment {ID}.getEdgeList() -> {edgeCount} edges");
            return Enumerable.Range(0, edgeCount).Select(i => new SxEdge(i)).ToArray();
        }

        public void createBlend(SxEdge[] edges, double radius, int mode)
            => SxSys.Log($"segment {ID}.createBlend(edges [{string.Join(", ", edges.Select(e => e.index))}], radius {radius}, mode {mode})");

        public void delete()
        {
            SxWF.Active.segs.Remove(this);
            SxSys.Log($"segment {ID}.delete()");
        }
    }

    public class SxModel
    {
        public static SxModel getActive()
        {
            SxSys.Log("SxModel.getActive()");
            return new SxModel();
        }

        public SxWF getWF(string name)
        {
            SxSys.Log($"SxModel.getWF({name})");
            return name == SxWF.Active.name ? SxWF.Active : null;
        }
    }

    public class SxWF
    {
        /// <summary>The one window. At start it holds segment 1, the shaft the user has open.</summary>
        internal static readonly SxWF Active = new SxWF();
        internal readonly string name = "WF1";
        internal readonly List<SxEntSeg> segs = new List<SxEntSeg> { new SxEntSeg(1, 3) };

        public static SxWF getActive()
        {
            SxSys.Log("SxWF.getActive()");
            return Active;
        }

        public SxInfWF getInf()
        {
            SxSys.Log($"SxWF.getInf() -> {name}");
            return new SxInfWF { name = name };
        }

        /// <summary>The window's segments, newest first; the stand-in applies no filter.</summary>
        public SxEntSeg[] getSegList(int type, int layer, bool visible, bool solid)
        {
            SxSys.Log($"SxWF.getSegList({type}, {layer}, {visible}, {solid}) -> [{string.Join(", ", segs.Select(s => s.ID))}]");
            return segs.ToArray();
        }
    }

    public class SxFileMachinePart
    {
        private readonly string path;

        public SxFileMachinePart(string path)
        {
            this.path = path;
            SxSys.Log($"SxFileMachinePart({path})");
        }

        public void open(int mode, string pattern, SxPos pos, SxVec zvec, SxVec yvec, bool flag)
            => SxSys.Log($"SxFileMachinePart({path}).open(mode {mode}, pattern {pattern}, pos {pos}, z {zvec}, y {yvec}, {flag})");

        /// <summary>The stand-in's JIS parts folder, JIS beside this assembly.</summary>
        public static string getDirJis()
        {
            string dir = Path.Combine(Path.GetDirectoryName(typeof(SxFileMachinePart).Assembly.Location), "JIS");
            SxSys.Log($"SxFileMachinePart.getDirJis() -> {dir}");
            return dir;
        }
    }
}

/*
 * Static helpers for 3D geometry on sxnet positions and vectors: intersecting a ray with a plane,
 * stepping a point backwards along a direction, a normalized cross product and vector negation.
 * The methods share no state, and each builds a new object rather than changing its arguments.
 */
using System;

namespace ShaftModelingTool
{
    internal class VectorCalculation
    {
        //レイトレーシングによって最初に交差する点subPointXを算出する
        public static sxnet.SxPos FindIntersection(sxnet.SxPos pointA, sxnet.SxVec vectorB, sxnet.SxPos pointD, sxnet.SxVec normalE)
        {
            // 点Aの座標を取得
            double ax = pointA.x;
            double ay = pointA.y;
            double az = pointA.z;

            // ベクトルBを取得
            double bx = vectorB.x;
            double by = vectorB.y;
            double bz = vectorB.z;

            // 点Dの座標を取得
            double dx = pointD.x;
            double dy = pointD.y;
            double dz = pointD.z;

            // 垂直なベクトルEを取得
            double ex = normalE.x;
            double ey = normalE.y;
            double ez = normalE.z;

            // 方程式を解く
            double d = ex * dx + ey * dy + ez * dz;
            double t = d - (ex * ax + ey * ay + ez * az);
            double s = ex * bx + ey * by + ez * bz;

            // 直線上に点がない場合はnullを返す
            if (s == 0)
            {
                return null;
            }

            // u is n·(D−A) divided by n·B, the ray parameter. It can be negative, so the point may
            // lie behind A. Example: A=(0,0,0), B=(0,0,1), D=(0,0,5), n=(0,0,1) gives t=5, s=1,
            // u=5 and P=(0,0,5).
            double u = t / s;
            double px = ax + u * bx;
            double py = ay + u * by;
            double pz = az + u * bz;

            // 交差する点の座標を返す
            return new sxnet.SxPos(px, py, pz);
        }

        //coatPointを算出する値
        public static sxnet.SxPos CalculateMovingPoint(sxnet.SxPos pointA, sxnet.SxVec vectorB, double distance)
        {
            sxnet.SxPos movingPoint = new sxnet.SxPos();

            // 計算を行い、移動後の座標を求める
            movingPoint.x = pointA.x - distance * vectorB.x;
            movingPoint.y = pointA.y - distance * vectorB.y;
            movingPoint.z = pointA.z - distance * vectorB.z;

            return movingPoint;
        }

        public static sxnet.SxVec CrossAndNormalize(sxnet.SxVec a, sxnet.SxVec b)
        {
            sxnet.SxVec vector = new sxnet.SxVec(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
            // When a and b are parallel the magnitude is zero, and the 0/0 division gives NaN
            // components.
            double magnitude = Math.Sqrt(vector.x * vector.x + vector.y * vector.y + vector.z * vector.z);
            return new sxnet.SxVec(vector.x / magnitude, vector.y / magnitude, vector.z / magnitude);
        }

        //ContactVectorXを反対向きにする
        public static sxnet.SxVec InvertVector(sxnet.SxVec v)
        {
            return new sxnet.SxVec(-v.x, -v.y, -v.z);
        }
    }
}

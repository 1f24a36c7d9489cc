using System;
using UnityEngine;

public static class UIGradientUtils
{
    public struct Matrix2x3
    {
        public float m00, m01, m02, m10, m11, m12;

        public Matrix2x3(float m00, float m01, float m02, float m10, float m11, float m12)
        {
            this.m00 = m00;
            this.m01 = m01;
            this.m02 = m02;
            this.m10 = m10;
            this.m11 = m11;
            this.m12 = m12;
        }

        public static Vector2 operator *(Matrix2x3 m, Vector2 v)
        {
            return new Vector2(m.m00 * v.x + m.m01 * v.y + m.m02, m.m10 * v.x + m.m11 * v.y + m.m12);
        }
    }

    // the four corners of a glyph quad, in vertex order: top left, top right, bottom right, bottom left
    public static Vector2[] VerticePositions = { new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f), new Vector2(0f, 0f) };

    public static Vector2 RotationDir(float angle)
    {
        double rad = angle * Mathf.PI / 180f;
        return new Vector2((float)Math.Cos(rad), (float)Math.Sin(rad));
    }

    // Maps a point of rect to (across dir, along dir), each running 0..1 over the rect.
    public static Matrix2x3 LocalPositionMatrix(Rect rect, Vector2 dir)
    {
        float cos = dir.x;
        float sin = dir.y;
        float cx = rect.x + rect.width / 2f;
        float cy = rect.y + rect.height / 2f;
        float tul = Math.Abs(cos) * rect.width + Math.Abs(sin) * rect.height;
        float arz = Math.Abs(sin) * rect.width + Math.Abs(cos) * rect.height;
        return new Matrix2x3(
            -sin / arz, cos / arz, 0.5f - (-sin * cx + cos * cy) / arz,
            cos / tul, sin / tul, 0.5f - (cos * cx + sin * cy) / tul);
    }
}

/*
 * A UI mesh effect that tints a graphic's vertex colors with a two-color gradient whose direction
 * comes from m_angle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/Text Gradient")]
public class UITextGradient : BaseMeshEffect
{
    /// <summary>
    /// The Inspector slider keeps the angle between -180 and 180.
    /// </summary>
    [Range(-180f, 180f)]
    public float m_angle;

    public Color m_color1 = Color.white;

    public Color m_color2 = Color.white;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (enabled)
        {
            Rect rect = graphic.rectTransform.rect;
            Vector2 vector = UIGradientUtils.RotationDir(m_angle);
            UIGradientUtils.Matrix2x3 matrix = UIGradientUtils.LocalPositionMatrix(new Rect(0f, 0f, 1f, 1f), vector);
            UIVertex vertex = new UIVertex();
            for (var i = 0; i < vh.currentVertCount; i++)
            {
                vh.PopulateUIVertex(ref vertex, i);
                // Corner positions come from a four-entry table by i % 4, so every quad gets the
                // same unit-square gradient.
                Vector2 vector2 = UIGradientUtils.VerticePositions[i % 4];
                Vector2 vector3 = matrix * vector2;
                // Multiplying keeps the vertex's own tint: y of 0 gives m_color2 and 1 gives
                // m_color1.
                vertex.color *= Color.Lerp(m_color2, m_color1, vector3.y);
                vh.SetUIVertex(vertex, i);
            }
        }
    }
}

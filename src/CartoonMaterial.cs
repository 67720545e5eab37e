/*
 * Typed front for a toon material. Each setter caches the value in a field and pushes it to the
 * wrapped Unity Material under a shader property name, and each getter returns the cached field.
 */
using UnityEngine;

public class CartoonMaterial
{
    /// <summary>
    /// Must be assigned before any property is set, because every setter writes through to it. The
    /// getters do not see changes made on the material directly.
    /// </summary>
    public Material material;
    Texture _toonTexture;
    Texture _detailTexture;
    Shader _shader;
    Color _outlineColor;
    float _outlineWidth;
    public Shader Shader
    {
        get { return _shader; }
        set
        {
            this._shader = value;
            this.material.shader = value;
        }
    }
    public Texture ToonTexture
    {
        get { return _toonTexture; }
        set
        {
            this._toonTexture = value;
            this.material.SetTexture("_ToonShade", value);
        }
    }
    public Texture DetailTexture
    {
        get { return _detailTexture; }
        set
        {
            this._detailTexture = value;
            this.material.SetTexture("_MainTex", value);
        }
    }
    public Color OutlineColor
    {
        get { return _outlineColor; }
        set
        {
            this._outlineColor = value;
            this.material.SetColor("_OutlineColor", value);
        }
    }
    public float OutlineWidth
    {
        get { return _outlineWidth; }
        set
        {
            this._outlineWidth = value;
            this.material.SetFloat("_Outline", value);
        }
    }
}

/*
 * Keeps the attack and defence slot lists used by the team screens, sorts the PVE heroes by score,
 * and adds or removes an extra material layer on a renderer by material name. SetMaterial doubles
 * the renderer's shared material array, putting one new material for each old one after the
 * originals. It gives every added material the same name. GetMaterial finds materials by that
 * name, which makes a repeated SetMaterial do nothing. CancelSetMaterial uses the name to strip
 * and destroy the added materials. SetOutlineMaterial and CancelSetOutlineMaterial call this pair
 * with shaderName as both the shader to find and the material name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class KofDataManager
{
    public List<KOfChoosedInfo> kOfChoosedFightInfoList = new List<KOfChoosedInfo>();
    public List<KOfChoosedInfo> kOfChoosedDefendInfoList = new List<KOfChoosedInfo>();

    public static string shaderName = "Self-Illumin/Diffuse";

    /// <summary>
    /// Copies the PVE hero list into a new list and returns it sorted by getHeroScore, highest
    /// first; heroes with equal scores keep their table order because LINQ's OrderByDescending is
    /// stable.
    /// </summary>
    public List<PlayerHeroData> GetHeroLists(){
        List<PlayerHeroData> datas = new List<PlayerHeroData>();
        for (int i = 0; i < Player.getHeroTable().getHeroList(PlayerTeamTypes.PVE).Count; i++) {
            datas.Add (Player.getHeroTable().getHeroList(PlayerTeamTypes.PVE) [i]);
        }
        return datas.OrderByDescending (p => p.getHeroScore ()).ToList ();
    }


    public List<KOfChoosedInfo> GetLastFightInfoList(){
        // Each call refills the shared field list with the three entries.
        kOfChoosedFightInfoList.Clear();
        KOfChoosedInfo info = new KOfChoosedInfo (2, true, 3);
        KOfChoosedInfo info1 = new KOfChoosedInfo (1, false, 0);
        KOfChoosedInfo info2 = new KOfChoosedInfo (3, false, 0);
        kOfChoosedFightInfoList.Add (info);
        kOfChoosedFightInfoList.Add (info1);
        kOfChoosedFightInfoList.Add (info2);
        return kOfChoosedFightInfoList;
    }

    /// <summary>
    /// Like the attack list, this refills the field on every call.
    /// </summary>
    public List<KOfChoosedInfo> GetDefendInfoList(){
        kOfChoosedDefendInfoList.Clear();
        KOfChoosedInfo info = new KOfChoosedInfo (1, true, 31);
        KOfChoosedInfo info1 = new KOfChoosedInfo (2, true, 24);
        KOfChoosedInfo info2 = new KOfChoosedInfo (3, true, 33);
        kOfChoosedDefendInfoList.Add (info);
        kOfChoosedDefendInfoList.Add (info1);
        kOfChoosedDefendInfoList.Add (info2);
        return kOfChoosedDefendInfoList;
    }

    /// <summary>
    /// Returns true when no entry in the defence list has choosed set, which includes an empty list
    /// before GetDefendInfoList has run; once that method fills the list with its three chosen
    /// entries this returns false.
    /// </summary>
    public bool CheckDefendTeamIfNull(){
        foreach (KOfChoosedInfo info in kOfChoosedDefendInfoList) {
            if (info.choosed) {
                return false;
            }
        }
        return true;
    }

    public static void SetOutlineMaterial(Renderer renderer, Hashtable shaderParams = null)
    {
        if (renderer == null)
            return;
        // If Shader.Find returns null, SetMaterial returns at its guard and the renderer is left
        // as it was.
        KofDataManager.SetMaterial(renderer, Shader.Find(shaderName), shaderName, shaderParams);
    }

    public static void CancelSetOutlineMaterial(Renderer renderer)
    {
        if (renderer == null)
            return;
        KofDataManager.CancelSetMaterial(renderer, shaderName);
    }

    /// <summary>
    /// With two materials [a, b] the result is [a, b, a', b'], where each primed material uses the
    /// given shader and takes its textures from the material at the same index. The GetMaterial
    /// check skips all of this when a material named materialName is already present, so calling
    /// twice does not stack layers.
    /// </summary>
    public static void SetMaterial(Renderer renderer, Shader shader, string materialName, Hashtable shaderParams)
    {
        if (renderer == null || shader == null || string.IsNullOrEmpty(materialName))
            return;
        if (KofDataManager.GetMaterial(renderer, materialName) == null)
        {
            Material[] oldMats = renderer.sharedMaterials;
            int oldLength = oldMats.Length;
            Material[] mats = new Material[oldLength * 2];
            for (int i = 0; i < oldLength; i++)
            {
                mats[i] = oldMats[i];
                Material material = new Material(shader);
                material.name = materialName;
                if (material.HasProperty("_MainTex") )
                {
                    // A texture given in shaderParams overrides the one copied from the old
                    // material, and a null old texture is not copied.
                    if (shaderParams != null
                     && shaderParams.ContainsKey("_MainTex"))
                    {
                        material.SetTexture("_MainTex", (Texture)shaderParams["_MainTex"]);
                    }
                    else if (oldMats[i].HasProperty("_MainTex"))
                    {
                        Texture tex = oldMats[i].GetTexture("_MainTex");
                        if (tex != null)
                        {
                            material.SetTexture("_MainTex", tex);
                        }
                    }
                }
                if (material.HasProperty("_BumpMap") )
                {
                    if (shaderParams != null
                     && shaderParams.ContainsKey("_BumpMap"))
                    {
                        material.SetTexture("_BumpMap", (Texture)shaderParams["_BumpMap"]);
                    }
                    else if (oldMats[i].HasProperty("_BumpMap") )
                    {
                        Texture tex = oldMats[i].GetTexture("_BumpMap");
                        if (tex != null )
                        {
                            material.SetTexture("_BumpMap", tex);
                        }
                    }
                }
                // Only values whose runtime type is exactly float or Color are applied, so a boxed
                // int such as 1 is skipped and must be passed as 1f. Keys the new shader lacks are
                // ignored.
                if (shaderParams != null)
                {
                    foreach (DictionaryEntry param in shaderParams)
                    {
                        if (material.HasProperty(param.Key.ToString()))
                        {
                            if (param.Value.GetType() == typeof(float))
                            {
                                material.SetFloat(param.Key.ToString(), (float)param.Value);
                            }
                            else if (param.Value.GetType() == typeof(Color))
                            {
                                material.SetColor(param.Key.ToString(), (Color)param.Value);
                            }
                        }
                    }
                }
                // Added materials go at i + oldLength, so the original materials keep their
                // indices.
                mats[i + oldLength] = material;
            }
            renderer.sharedMaterials = mats;
        }
    }

    /// <summary>
    /// With [a, b, x, x], where x carries materialName, the result is [a, b] and both x materials
    /// are destroyed. Any original material that happens to share the name is removed as well.
    /// </summary>
    public static void CancelSetMaterial(Renderer renderer, string materialName)
    {
        if (renderer == null || string.IsNullOrEmpty(materialName))
            return;
        if (KofDataManager.GetMaterial(renderer, materialName))
        {
            IList<Material> materialList = new List<Material>();
            Material[] materials = renderer.sharedMaterials;
            foreach (Material mat in materials)
            {
                if (mat.name != materialName)
                {
                    materialList.Add(mat);
                }
                else
                {
                    // Object.Destroy frees the material created by SetMaterial. Unity defers the
                    // actual destruction to the end of the frame.
                    Object.Destroy(mat);
                }
            }
            int count = materialList.Count;
            Material[] mats = new Material[count];
            for (int j = 0; j < count; j++)
            {
                mats[j] = materialList[j];
            }
            renderer.sharedMaterials = mats;
        }
    }

    /// <summary>
    /// Returns the first shared material whose name matches exactly, or null for an empty array.
    /// The renderer is not null-checked here, so the public callers check it first.
    /// </summary>
    public static Material GetMaterial(Renderer renderer,string materialName)
    {
        Material[] materials = renderer.sharedMaterials;
        if (materials == null || materials.Length == 0)
            return null;
        foreach (Material mat in materials)
        {
            if (mat.name == materialName)
            {
                return mat;
            }
        }
        return null;
    }
}


/// <summary>
/// Holds one team slot: its index, whether a hero is choosed for it, and that hero's heroId. The
/// parameterless constructor leaves these at 0, false and 0.
/// </summary>
public class KOfChoosedInfo{
    public KOfChoosedInfo(){}
    public KOfChoosedInfo(int index,bool choosed,int heroId){
        this.index = index;
        this.choosed = choosed;
        this.heroId = heroId;
    }
    public int index { get; set; }
    public bool choosed { get; set; }
    public int heroId { get; set; }
}

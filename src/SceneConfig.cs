/// <summary>
/// 场景配置
/// </summary>
public class SceneConfig
{
}

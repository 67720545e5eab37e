/// <summary>
/// How UIManager.setActiveUI shows or hides an object.
/// </summary>
public enum SetActiveType
{
    setActive,  // GameObject.SetActive
}

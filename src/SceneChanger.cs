/// <summary>
/// The chosen map: the variant (0..3) that maps and scenery keep.
/// </summary>
public static class SceneChanger
{
	public static int index;
}

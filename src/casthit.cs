/// <summary>
/// Plain value record pairing an index and a name with a distance.
/// </summary>
struct casthit
{
	public int index;
	public float distance;
	public string name;
}

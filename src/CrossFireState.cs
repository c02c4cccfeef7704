/// <summary>
/// Two-valued flag telling whether cross fire is off or on.
/// </summary>
public enum CrossFireState
{
	NO_CrossFire,
	CrossFire
}

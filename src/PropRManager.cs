/// <summary>
/// Holds the medical prop, priced at 20 coins, with its count saved under MedicalCount.
/// </summary>
public class PropRManager
{
	PropR medical = new PropR("MedicalCount", 20);

	public PropR getMedical()
	{
		return medical;
	}
}

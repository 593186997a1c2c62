/*
 * Plain row of report values: an integer sequence number, text columns and integer counter and
 * distance values, with no validation.
 */
namespace Info_Ewidencja.Data
{
	public class RaportRow
	{
		public int Lp { get; set; }
		public string DataWyjazdu { get; set; }
		public string CelWyjazdu { get; set; }
		public string OpisTrasy { get; set; }
		public int LicznikStart { get; set; }
		public int PrzejechaneKm { get; set; }
		public int LicznikStop { get; set; }
		public string OsobaKierujaca { get; set; }
	}
}

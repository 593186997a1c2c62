namespace Info_Ewidencja.Dialogs
{
    /// <summary>
    /// Miejscowość rozpoznana przez usługę obliczania odległości.
    /// </summary>
    public class Miejscowosc
    {
        public string PlaceName { get; set; }

        public string PostCode { get; set; }
    }
}

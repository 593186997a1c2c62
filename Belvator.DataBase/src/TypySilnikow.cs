/*
 * A named lookup record that Pojazdy.TypSilnika refers to.
 */
namespace Belvator.DataBase
{
    public class TypySilnikow
    {
        public int ID { get; set; }

        public string Nazwa { get; set; }
    }
}

namespace Belvator.DataBase
{
}

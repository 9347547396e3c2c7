namespace ALLETIXEntityFramwork.Models.Request
{
}

namespace eXPorter2WebApplication.ws
{
}

namespace eXPorter2WebApplication.admin
{
    /// <summary>
    /// Wraps a value in an object ({"d": value}), so a JSON response is never a bare array.
    /// </summary>
    public class bu<T>
    {
        public T d;

        public bu(T d)
        {
            this.d = d;
        }
    }
}

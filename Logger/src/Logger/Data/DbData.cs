namespace Logger.Data
{
    /// <summary>
    /// Database data of the application; InitApp keeps it as its DbData.
    /// </summary>
    public class DbData
    {
    }
}

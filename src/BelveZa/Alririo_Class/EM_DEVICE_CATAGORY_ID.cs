namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// Kind of the selected display, as kept in MainWindow's Device_Category: which library holds
    /// its handle.
    /// </summary>
    public enum EM_DEVICE_CATAGORY_ID
    {
        NOT_FOUND_DEVICE = 0,
        MONITOR = 1,
        PJT = 2
    }
}

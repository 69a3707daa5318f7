/*
 * Holds a static string-checking helper for the Gaming namespace.
 */
namespace BelveZa.Alririo_Class.Gaming

{
    class checkInputString
    {
        public static string Check_InputText(string input_string)
        {
            

            return "";
        }
    }
}

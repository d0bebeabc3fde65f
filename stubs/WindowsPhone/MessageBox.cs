// Stand-in for the phone's System.Windows.MessageBox: the text goes to the console.
namespace System.Windows
{
    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            Console.WriteLine(messageBoxText);
        }
    }
}

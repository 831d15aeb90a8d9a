/*
 * Gives the About page its title and a command that opens a fixed web page in the device browser
 * through the share plugin.
 */
using System.Windows.Input;
using Plugin.Share.Abstractions;
using Plugin.Share;
using Xamarin.Forms;

namespace CynoTro
{
    public class AboutViewModel : BaseViewModel
    {
        public AboutViewModel()
        {
            Title = "About";
            OpenWebCommand = new Command(() => CrossShare.Current.OpenBrowser("https://xamarin.com/platform"));
        }

        public ICommand OpenWebCommand { get; }
    }
}

using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Asks for the user's security token when the server wants one with an external sign-in;
    /// OK closes it accepted once a token is entered, Cancel closes it unaccepted.
    /// </summary>
    public sealed class UserSecurityTokenInputViewModel : DialogViewModel
    {
        private string _tokenText;

        public UserSecurityTokenInputViewModel()
        {
            Caption = Properties.Resources.UserSecurityTokenInputViewModel_TokenCaption;
            IconBitmap = (System.Drawing.Bitmap)UiGlobals.ImageStore16.GetImage(ImageType.Lock);

            OkCommand = new HardCommand(() => Close(true), () => !string.IsNullOrEmpty(TokenText));
            CancelCommand = new HardCommand(() => Close(false), () => true);
        }

        [NotifyPropertyChanged(false)]
        public string TokenText
        {
            get { return _tokenText; }
            set
            {
                if (SetField(ref _tokenText, value))
                {
                    Update();
                }
            }
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }
    }
}

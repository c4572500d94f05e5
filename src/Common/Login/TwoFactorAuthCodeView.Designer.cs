namespace Garvanex.Shell.Views.Common.Login
{
}

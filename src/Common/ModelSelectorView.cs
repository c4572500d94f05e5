namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Базовая форма для окна выбора модели устройства.
    /// </summary>
    public class ModelSelectorView : ModelSelectorViewBase
    {
    }
}

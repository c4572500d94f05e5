namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using CentralServer;
    using System.Drawing;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Tools;
    using Csc.Views.Grids;
    using Csc.Data;

    /// <summary>
    /// Уровень важности и его цвет.
    /// </summary>
    public class SeverityTableItem : ValidatableGridItem
    {
        private Color _color;

        /// <summary>
        /// Конструктор элемента таблицы уровней важности.
        /// </summary>
        public SeverityTableItem()
            : base(null)
        {
            // The icon is built from the default colour here. An initializer that sets Color later
            // rebuilds it if the value differs.
            HtmlIcon = DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.Picture_SolidColor, DxHtmlTools.ImageVerticalAlignment.Default), Color);
        }


        /// <summary>
        /// Значение цвета
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set
            {
                // When the value is unchanged, the icon rebuild and Update are skipped.
                if (!SetField(ref _color, value))
                {
                    return;
                }
                HtmlIcon = DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.Picture_SolidColor, DxHtmlTools.ImageVerticalAlignment.Default), Color);
                Update();
            }
        }

        public string HtmlIcon { get; set; }

        /// <summary>
        /// Флаг, что этот элемент только что был создан.
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool IsVisible => true;

        public AccessControlSeverities Severity { get; set; }
    }
}

/*
 * Writes an export, shaped by ExportParameters, into a caller-supplied stream.
 */
using System.IO;

namespace Garvanex.Shell.Views.TableViews
{
    public interface IExport
    {
        void Export(ExportParameters parameters, Stream stream);
    }
}

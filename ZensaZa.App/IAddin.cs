/*
 * Contracts for add-ins that report a category, name and version; import add-ins also expose a
 * folder, a capacity and imports that report success, failure or cancel.
 */
using System;

namespace ZensaZa.App
{
    public interface IAddin
    {
        string AddinCategory();
        string AddinName();
        string Version();
    }

    public interface IImportAddin : IAddin
    {
        string ImportFolder();
        int Capacity { set; get; }
        ImportResultType Import();
        ImportResultType Import(int capacity);
        string GetLastImportPath();
    }

    public enum ImportResultType
    {
        Success, Fail, Cancel
    }
}

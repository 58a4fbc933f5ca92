/*
 * STAND-IN for the execution report of the maker's shared library, which is not part of this
 * project: the entries an export adds, with an event raised for each one added.
 */
namespace Talnelio.Common.ExecutionReport
{
    using System;
    using System.Collections.Generic;

    public enum ExecutionReportEntryType
    {
        Error,
        Message,
        Warning,
        Debug
    }

    public interface IExecutionReportEntry
    {
        DateTime TimeStamp { get; }

        ExecutionReportEntryType EntryType { get; }

        string Description { get; }
    }

    public class ExecutionReportEntry : IExecutionReportEntry
    {
        public ExecutionReportEntry(ExecutionReportEntryType entryType, string description)
        {
            TimeStamp = DateTime.Now;
            EntryType = entryType;
            Description = description;
        }

        public DateTime TimeStamp { get; }

        public ExecutionReportEntryType EntryType { get; }

        public string Description { get; }
    }

    public class ExecutionReportEventArgs : EventArgs
    {
        public ExecutionReportEventArgs(IEnumerable<ExecutionReportEntry> entries)
        {
            Entries = entries;
        }

        public IEnumerable<ExecutionReportEntry> Entries { get; }
    }

    public class ExecutionReportLog
    {
        private readonly List<IExecutionReportEntry> _entries = new List<IExecutionReportEntry>();

        public event EventHandler<ExecutionReportEventArgs> Modified;

        public int Count
        {
            get { return _entries.Count; }
        }

        public IEnumerable<IExecutionReportEntry> Entries
        {
            get { return _entries; }
        }

        public void Add(ExecutionReportEntryType entryType, string description)
        {
            var entry = new ExecutionReportEntry(entryType, description);
            _entries.Add(entry);
            Modified?.Invoke(this, new ExecutionReportEventArgs(new[] { entry }));
        }
    }
}

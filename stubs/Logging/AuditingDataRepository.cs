// Stand-in for the maker's library Logging: writes the audit log to the log database.
using System.Reflection;
using System.Text.Json;
using Dapper;
using Logging.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SqlServerStandIn;

namespace Logging
{
    public class AuditingDataRepository
    {
        private readonly string _connectionString;

        public AuditingDataRepository(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Copies every readable property of the source onto the writable property of the same name
        /// and type of the target.
        /// </summary>
        public void CopyObject<TSource, TTarget>(TSource source, ref TTarget target)
        {
            if (source == null || target == null)
            {
                return;
            }
            foreach (var sourceProperty in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead))
            {
                var targetProperty = target.GetType().GetProperty(sourceProperty.Name, BindingFlags.Public | BindingFlags.Instance);
                if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                {
                    targetProperty.SetValue(target, sourceProperty.GetValue(source));
                }
            }
        }

        /// <summary>
        /// One audit entry per added, modified or deleted entry, read before the save.
        /// </summary>
        public List<AuditDataModel> GetLogEntries(List<EntityEntry> entries, LogDataModel logData)
        {
            var result = new List<AuditDataModel>();
            var actionDate = DateTime.Now;
            foreach (var entry in entries.Where(p => p.State is EntityState.Added or EntityState.Modified or EntityState.Deleted))
            {
                var audit = new AuditDataModel
                {
                    TableName = entry.Metadata.GetTableName() ?? entry.Metadata.ClrType.Name,
                    ActionType = entry.State.ToString(),
                    ActionDate = actionDate,
                    Entry = entry
                };
                CopyObject(logData, ref audit);
                var oldValues = new Dictionary<string, object>();
                var newValues = new Dictionary<string, object>();
                foreach (var property in entry.Properties)
                {
                    var name = property.Metadata.Name;
                    switch (entry.State)
                    {
                        case EntityState.Added:
                            newValues[name] = property.CurrentValue;
                            break;
                        case EntityState.Deleted:
                            oldValues[name] = property.OriginalValue;
                            break;
                        case EntityState.Modified when property.IsModified:
                            oldValues[name] = property.OriginalValue;
                            newValues[name] = property.CurrentValue;
                            break;
                    }
                }
                audit.KeyValues = KeyValuesOf(entry);
                audit.OldValues = oldValues.Count == 0 ? null : JsonSerializer.Serialize(oldValues);
                audit.NewValues = newValues.Count == 0 ? null : JsonSerializer.Serialize(newValues);
                result.Add(audit);
            }
            return result;
        }

        /// <summary>
        /// Writes the entries to the AuditData table of the log database (created on the SQLite
        /// stand-in when missing). Keys and values of added rows are read again, now that the save gave
        /// them their keys.
        /// </summary>
        public void Log(List<AuditDataModel> logEntries)
        {
            if (logEntries == null || logEntries.Count == 0)
            {
                return;
            }
            foreach (var entry in logEntries.Where(p => p.Entry != null && p.ActionType == nameof(EntityState.Added)))
            {
                entry.KeyValues = KeyValuesOf(entry.Entry);
                entry.NewValues = JsonSerializer.Serialize(entry.Entry.Properties.ToDictionary(p => p.Metadata.Name, p => p.CurrentValue));
            }
            using var connection = SqliteStandIn.CreateConnection(_connectionString);
            connection.Open();
            if (SqliteStandIn.Enabled)
            {
                connection.Execute(@"CREATE TABLE IF NOT EXISTS AuditData (
    AuditDataId INTEGER PRIMARY KEY AUTOINCREMENT,
    TableName TEXT, ActionType TEXT, KeyValues TEXT, OldValues TEXT, NewValues TEXT,
    UserCode INTEGER, UserDescription TEXT, UserDescriptionAr TEXT,
    MenuCode INTEGER, MenuDescription TEXT, MenuDescriptionAr TEXT,
    ActionDate TEXT)");
            }
            using var transaction = connection.BeginTransaction();
            connection.Execute(SqliteStandIn.Rewrite(@"INSERT INTO AuditData
    (TableName, ActionType, KeyValues, OldValues, NewValues, UserCode, UserDescription, UserDescriptionAr, MenuCode, MenuDescription, MenuDescriptionAr, ActionDate)
    VALUES (@TableName, @ActionType, @KeyValues, @OldValues, @NewValues, @UserCode, @UserDescription, @UserDescriptionAr, @MenuCode, @MenuDescription, @MenuDescriptionAr, @ActionDate)"),
                logEntries.Select(p => new
                {
                    p.TableName, p.ActionType, p.KeyValues, p.OldValues, p.NewValues,
                    p.UserCode, p.UserDescription, p.UserDescriptionAr,
                    p.MenuCode, p.MenuDescription, p.MenuDescriptionAr, p.ActionDate
                }), transaction);
            transaction.Commit();
        }

        private static string KeyValuesOf(EntityEntry entry)
        {
            var keys = entry.Properties.Where(p => p.Metadata.IsPrimaryKey())
                .ToDictionary(p => p.Metadata.Name, p => p.CurrentValue);
            return JsonSerializer.Serialize(keys);
        }
    }
}

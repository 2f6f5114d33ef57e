/*
 * Process-wide cache for directory lists, reached through the lazily created Instance. Types
 * marked with CacheableAttribute use a query cache keyed by type, condition and row limit.
 * AddDirectory stores a loaded list there, and GetDirectory returns it until its TimeOut in
 * seconds runs out; on a miss or expiry it returns null, so the list has to be loaded another way.
 * Types marked with CacheableDirectoryAttribute use a local cache keyed by type alone, where the
 * whole list is rebuilt from a disk copy plus server changes and kept for TimeOut seconds. Each
 * request to the local cache is filtered in memory by evaluating its condition tree against fields
 * through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Кэш справочников
    /// </summary>
    internal class DirectoryCache
    {
        /// <summary>
        /// Created on the first read of Instance and kept for the life of the process.
        /// </summary>
        private static DirectoryCache _instance;

        /// <summary>
        /// Keys are compared with QueryEqualityComparer, so a new Query built from an equal type,
        /// condition and limit finds an entry stored under a different object.
        /// </summary>
        private Dictionary<Query, object> _directories = new Dictionary<Query, object>(new QueryEqualityComparer());
        /// <summary>
        /// Holds a time only for types whose TimeOut is not zero. GetDirectory reads it only in
        /// that case, so the two dictionaries stay in step.
        /// </summary>
        private Dictionary<Query, DateTime> _putTimes = new Dictionary<Query, DateTime>(new QueryEqualityComparer());

        /// <summary>
        /// Holds one complete list per type. Conditions are applied per call in
        /// GetDirectoryFromLocalCache, so every condition shares this single entry.
        /// </summary>
        private Dictionary<Type, object> _localCacheDirectories = new Dictionary<Type, object>();
        private Dictionary<Type, DateTime> _localCachePutTimes = new Dictionary<Type, DateTime>();

        protected DirectoryCache()
        {
        }

        public static DirectoryCache Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DirectoryCache();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Очистить кэш справочников
        /// </summary>
        public void ClearCache<TEntityType>()
        {
            // One pass per entry present at the start, each removing at most one match.
            for (int i = _directories.Count; i > 0; i--)
            {
                // The break after removing is required: changing a dictionary makes its Keys
                // enumeration throw InvalidOperationException, so each outer pass starts a fresh
                // enumeration instead.
                foreach (var query in _directories.Keys)
                {
                    if (query.Type == typeof(TEntityType))
                    {
                        _directories.Remove(query);
                        _putTimes.Remove(query);
                        break;
                    }
                }
            }

            // The local cache is keyed by the type itself, so at most one entry matches and the
            // first pass removes it.
            for (int i = _localCacheDirectories.Count; i > 0; i--)
            {
                foreach (var type in _localCacheDirectories.Keys)
                {
                    if (type == typeof(TEntityType))
                    {
                        _localCacheDirectories.Remove(type);
                        _localCachePutTimes.Remove(type);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Получить справочник
        /// <param name="directoryType">Запрашиваемый тип.</param>
        /// </summary>
        public List<TEntityType> GetDirectory<TEntityType>(Type directoryType, IBenefitProxy dataProxy, ICondition condition, int maxCount) where TEntityType : Directory
        {
            Type type;
            // A non-null directoryType overrides TEntityType for both the attribute check and the
            // cache key, while results are still typed as TEntityType.
            if (directoryType == null)
                type = typeof(TEntityType);
            else
                type = directoryType;

            // Inherited attributes are ignored, so a derived type is cached only if it carries the
            // attribute itself.
            var attributes = type.GetCustomAttributes(typeof(CacheableAttribute), false);
            var attributes2 = type.GetCustomAttributes(typeof(CacheableDirectoryAttribute), false);

            // When a type has both attributes, the query cache wins and the local cache is never
            // consulted.
            if (attributes.Length == 1)
            {
                var query = new Query(type, condition, maxCount);
                object directory;
                if (_directories.TryGetValue(query, out directory))
                {
                    var attr = (CacheableAttribute)attributes[0];
                    if (attr.TimeOut != 0)
                    {
                        DateTime putTime = _putTimes[query];
                        // Example: an entry stored at 10:00:00 with TimeOut 20 is returned through
                        // 10:00:20. The first call after that removes it and reports a miss.
                        if (putTime.AddSeconds(attr.TimeOut).CompareTo(DateTime.Now) < 0)
                        {
                            _directories.Remove(query);
                            _putTimes.Remove(query);
                            return null;
                        }
                    }
                    // The stored object is the List<T> given to AddDirectory for the same type
                    // key, so TEntityType here must be that same T or this cast throws.
                    return (List<TEntityType>) directory;
                }
                return null;
            }
            if (attributes2.Length == 1)
            {
                var result = GetDirectoryFromLocalCache(type, dataProxy, condition, maxCount);
                // ConvertAll builds a new list, so the caller can reorder or shrink it without
                // touching the cached one, though the objects inside are shared.
                return result.ConvertAll(d => (TEntityType) d);
            }
            return null;
        }

        // Используется в случаях когда таблица очень часто меняется, и лучше перенести ее на клиента.
        // Алгоритм работы
        // 1. Просчитатать версию сущности на клиенте, через FileSystemMapper.
        // 2. Отправить на сервер версию, получить с помощью GetDirectoryVersion обновленные данные.
        // 3. Объединить обновленные сущности с локальными, с помощью DirectoryMerger с сохранить локально.
        public List<Directory> GetDirectoryFromLocalCache(Type directoryType, IBenefitProxy dataProxy, ICondition condition, int maxCount)
        {
            // One static lock serialises every local-cache call. Without it, two threads could
            // both load the same type, and the second Add would throw on a duplicate key.
            lock (_lockerCd)
            {
                List<string> rows = null;
                bool load = true;
                List<Directory> entity = null;

                var attributes = directoryType.GetCustomAttributes(typeof(CacheableDirectoryAttribute), false);
                DateTime putTime;
                if (_localCachePutTimes.TryGetValue(directoryType, out putTime))
                {
                    // Assumes directoryType carries CacheableDirectoryAttribute; for a type
                    // without it, attributes is empty and this index throws.
                    var attr = (CacheableDirectoryAttribute)attributes[0];
                    if (attr.TimeOut != 0 && putTime.AddSeconds(attr.TimeOut).CompareTo(DateTime.Now) < 0)
                    {
                        _localCachePutTimes.Remove(directoryType);
                        _localCacheDirectories.Remove(directoryType);
                    }
                    else
                    {
                        load = false;
                        entity = (List<Directory>) _localCacheDirectories[directoryType];
                    }
                }

                // Вся работа с синхронизацией тут.
                if (load)
                {
                    int currentVersion = FileSystemMapper.Instance.GetDirectoryVersion(directoryType);

                    // CreateObject makes a blank instance only so the proxy can tell which
                    // directory is meant. Each returned row holds one batch of changes newer than
                    // currentVersion.
                    rows = dataProxy.GetDirectoryVersion((Directory) CreateObject(directoryType), currentVersion, User.Instance.UserId);
                    if (rows != null && rows.Count > 0)
                    {
                        // есть обновления
                        entity = FileSystemMapper.Instance.LoadDirectory(directoryType);
                        // Batches are merged in order into the list loaded from disk, and the
                        // version saved with the result is the one read from the last batch.
                        foreach (var row in rows)
                        {
                            entity = DirectoryMerger.Instance.Merge(directoryType, entity,
                                                                    EntityXmlConversion.XmlToEntities(directoryType, row));
                        }
                        int version = EntityXmlConversion.GetVersion(rows[rows.Count - 1]);
                        FileSystemMapper.Instance.SaveDirectory(directoryType, version, entity);
                    }
                    else
                    {
                        // нет обновлений - просто загружаем старую сущность с диска
                        entity = FileSystemMapper.Instance.LoadDirectory(directoryType);
                    }
                    // The time is recorded with the list, so a load, merge or save that throws
                    // leaves neither and the next call loads again.
                    _localCachePutTimes.Add(directoryType, DateTime.Now);
                    _localCacheDirectories.Add(directoryType, entity);
                }

                // только тут происходит фильтрация сущности
                List<Directory> filter_entity;
                // Without a condition, the cached list itself is returned, so changes a caller
                // makes to it change the cache.
                if (condition != null)
                {
                    filter_entity = FilterDirectory(directoryType, entity, condition, maxCount);
                }
                else
                {
                    filter_entity = entity;
                }

                // The cached objects are shared, so this replaces whatever proxy an earlier caller
                // set with this call's proxy.
                foreach (var current in filter_entity)
                {
                    current.DataProxy = dataProxy;
                }
                return filter_entity;
            }
        }

        /// <summary>
        /// Prefers a parameterless constructor and otherwise calls one taking IBenefitProxy with
        /// null. For a type with neither, c is null and the second Invoke throws.
        /// </summary>
        private object CreateObject(Type type)
        {
            var c = type.GetConstructor(Type.EmptyTypes);
            object result = null;
            if (c != null)
                result = c.Invoke(new object[0]);
            else
            {
                c = type.GetConstructor(new[] { typeof(IBenefitProxy) });
                result = c.Invoke(new object[] { null });
            }
            return result;
        }

        /// <summary>
        /// Keeps matches in list order, and a maxCount of zero or less means no limit. With
        /// maxCount 2 the loop stops right after the second match, so later rows are never tested.
        /// </summary>
        private List<Directory> FilterDirectory(Type directoryType, List<Directory> currentEntity, ICondition condition, int maxCount)
        {
            List<Directory> list = new List<Directory>();
            int count = 0;
            foreach (var obj in currentEntity)
            {
                if (SatisfyCondition(directoryType, obj, condition))
                {
                    list.Add(obj);
                    count++;
                }
                if (maxCount > 0 && count == maxCount) break;
            }
            return list;
        }

        /// <summary>
        /// Проверка объекта на соответствие условиям
        /// </summary>
        /// <param name="directoryType"></param>
        /// <param name="obj"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        private bool SatisfyCondition(Type directoryType, Directory obj, ICondition condition)
        {
            if (condition == null)
            {
                return true;
            }
            // A LogicalOperation is evaluated by recursing over its children, so conditions can
            // nest to any depth.
            if (condition is LogicalOperation)
            {
                LogicalOperation lo = (LogicalOperation) condition;
                return SatisfyConditionList(directoryType, obj, lo);
            }
            Condition c = (Condition) condition;
            Type type = obj.GetType();
            // FieldName names a field such as _id, not a column or property. Private fields
            // declared in a base class are not returned by GetField, so they count as missing and
            // reach the throw.
            FieldInfo fi = type.GetField(c.FieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (fi == null)
            {
                throw new Exception("Указанное поле не существует: " + c.FieldName + ", объект: " + type.Name);
            }
            object value = fi.GetValue(obj);

            // A null condition value tests for absence: Equal accepts a null field or an empty
            // string, NotEqual accepts the opposite, and any other comparison throws.
            if (c.Value == null)
            {
                switch (c.Comparison)
                {
                    case Comparison.Equal:
                        return value == null || (value is string && string.IsNullOrEmpty((string)value));
                    case Comparison.NotEqual:
                        return value != null && (!(value is string) || !string.IsNullOrEmpty((string)value));
                    default:
                        throw new Exception();
                }
            }

            // A string value is a pattern: it is escaped and anchored, then each % becomes .* as
            // in SQL LIKE. For example "Ива%" matches "Иванов" but not "Иван" with a leading
            // space, and the match is case-sensitive. A null field matches no pattern.
            if (c.Value.GetType() == typeof (string))
            {
                var pattern = (string) c.Value;
                var input = (string) value;
                pattern = "^" + Regex.Escape(pattern) + "$";
                // Regex.Escape leaves % as it is, so this replacement turns only the condition's
                // own % signs into wildcards, while _ stays a literal character. The field must be
                // a string, or the cast above throws.
                pattern = pattern.Replace("%", ".*");
                var result = input != null && Regex.IsMatch(input, pattern, RegexOptions.Compiled);
                switch (c.Comparison)
                {
                    case Comparison.Equal:
                        return result;
                    case Comparison.NotEqual:
                        return !result;
                    default:
                        throw new Exception();
                }
            }
            
            // Uses Equals on the boxed field value, so the condition value must be the same CLR
            // type as the field; for example an int 5 never equals a long 5. A null field equals
            // no value.
            switch (c.Comparison)
            {
                case Comparison.Equal:
                    return Equals(value, c.Value);
                case Comparison.NotEqual:
                    return !Equals(value, c.Value);
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Распарсивание списка условий
        /// </summary>
        /// <returns></returns>
        private bool SatisfyConditionList(Type directoryType, Directory obj, LogicalOperation condition)
        {
            // Every child is evaluated before combining, with no short cut, so an exception in any
            // child surfaces even when an earlier result already decides the outcome.
            var conditionList = new bool[condition.Conditions.Count];

            for (int i = 0; i < condition.Conditions.Count; i++)
            {
                var cond = condition.Conditions[i];
                conditionList[i] = SatisfyCondition(directoryType, obj, cond);
            }

            switch (condition.Type)
            {
                case LogicalOperationType.And:
                    foreach (var b in conditionList)
                    {
                        if (!b)
                             return false;
                    }
                    return true;

                case LogicalOperationType.Or:
                    foreach (var b in conditionList)
                    {
                        if (b)
                            return true;
                    }
                    return false;

                // Not looks only at its first child. With no children at all, And gives true,
                // while Or and Not give false.
                case LogicalOperationType.Not:
                    if (conditionList.Length > 0) return !conditionList[0];
                    return false;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Types without exactly one CacheableAttribute are not cached, and the call does nothing
        /// for them.
        /// </summary>
        public void AddDirectory<TEntityType>(List<TEntityType> list, ICondition condition, int maxCount)
        {
            var type = typeof (TEntityType);
            var attributes = type.GetCustomAttributes(typeof (CacheableAttribute), false);

            if (attributes.Length != 1)
                return;

            var cacheableAttribute = (CacheableAttribute) attributes[0];
            var query = new Query(typeof (TEntityType), condition, maxCount);

            // An existing entry is never replaced, so the first list stored for a query stays
            // until it expires or ClearCache removes it.
            if (!_directories.ContainsKey(query))
            {
                // The key keeps a clone of the condition, so later changes to the caller's
                // condition object do not alter the stored key.
                _directories.Add(new Query(typeof(TEntityType), (condition == null) ? null : (ICondition)condition.Clone(), maxCount), list);
                if (cacheableAttribute.TimeOut != 0)
                {
                    _putTimes.Add(query, DateTime.Now);
                }
            }
        }

        // Объект для синхронизации доступа к локальному справочнику
        private static object _lockerCd = new object();
    }
}

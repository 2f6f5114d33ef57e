/*
 * Loads lists of directory entities through an IBenefitProxy, keeps them in DirectoryCache, and
 * fills display fields from related directories. Get<TEntityType> asks the cache for the given
 * condition and maxCount; on a miss it loads the list and stores it. Unless User.OnService is set,
 * it then passes the list to JoinWith. JoinWith runs a DoJoin method that is generated as C#
 * source from the type's attributes, compiled at runtime and kept in a per-type method cache under
 * a lock. The generated code loads each associated directory through Get, indexes its rows by id,
 * and copies one value from the matching row into each joined field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.Reflection;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Базовый класс для любого класса, который является сущностью базы данных
	/// «Стартовый трамплин хорош. Направление выбрать легко, только приземлиться удачно трудно.»
	/// </summary>
	[KnownType(typeof(PharmTerGroup))]
	[KnownType(typeof(DrugName))]
	[KnownType(typeof(BenefitCategory))]
	[KnownType(typeof(BenefitDocumentType))]
	[KnownType(typeof(Country))]
	[KnownType(typeof(Disease))]
	[KnownType(typeof(Drug))]
	[KnownType(typeof(PackingName))]
	[KnownType(typeof(Organization))]
	[KnownType(typeof(OrganizationTypeName))]
	[KnownType(typeof(PharmacologicalGroup665))]
	[KnownType(typeof(PharmacologicalGroup))]
	[KnownType(typeof(BenefitCancelReason))]
	[DataContract]
	public abstract class Directory : Entity
	{
		protected Directory(IBenefitProxy proxy) : base(proxy) { }

		#region Методы извлечения сущности из базы

		/// <summary>
		/// Whether it comes from the cache or from a fresh load, the list goes to JoinWith, except
		/// on the service side, where User.OnService returns it without joins.
		/// </summary>
		public static List<TEntityType> Get<TEntityType>(IBenefitProxy dataProxy, ICondition condition, int maxCount)
			where TEntityType : Directory, new()
		{
			List<TEntityType> result = DirectoryCache.Instance.GetDirectory<TEntityType>(null, dataProxy, condition,
				maxCount);
			if (result == null)
			{
				// On a miss the list is loaded and then stored under this same condition and
				// maxCount.
				result = LoadDirectory<TEntityType>(dataProxy, condition, maxCount);

				DirectoryCache.Instance.AddDirectory<TEntityType>(result, condition, maxCount);
			}

			if (User.OnService)
				return result;

			return JoinWith(dataProxy, result);
		}

		/// <summary>
		/// Произвести Join данной сущности и связанных с нею сущностей
		/// </summary>
		/// <param name="dataProxy"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public static List<TEntityType> JoinWith<TEntityType>(IBenefitProxy dataProxy, List<TEntityType> entity)
			where TEntityType : Directory, new()
		{
			// получить метод производяий join и выполнить его
			MethodInfo method = GetJoinMethod<TEntityType>(dataProxy);
			object[] parameters = new object[] { dataProxy, entity };
			method.Invoke(null, parameters);
			return entity;
		}

		/// <summary>
		/// Получить метод производяий join
		/// </summary>
		/// <returns></returns>
		private static MethodInfo GetJoinMethod<TEntityType>(IBenefitProxy dataProxy)
		{
			// The lock covers only the lookup, so two threads that miss at the same time both
			// generate and compile; the second insert is skipped further down.
			lock (_methodCacheLocker)
			{
				if (_methodCache.ContainsKey(typeof(TEntityType)))
				{
					return _methodCache[typeof(TEntityType)];
				}
			}

			// Source text for a JoinWorker class is built below and compiled against System.dll
			// and the entity assembly.
			System.CodeDom.Compiler.ICodeCompiler compiler =
				new Microsoft.CSharp.CSharpCodeProvider().CreateCompiler();

			System.CodeDom.Compiler.CompilerParameters parameters =
				new System.CodeDom.Compiler.CompilerParameters();

			// добавляем в референсы ссылки на сборки System.dll
			parameters.ReferencedAssemblies.Add("System.dll");
			// The entity assembly is found among the loaded assemblies by its simple name, and its
			// Location is handed to the compiler so the generated code can use entity types.
			Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			Assembly currentAssembly = new List<Assembly>(allAssemblies).Find(
				delegate(Assembly a) { return a.GetName().Name == "GALBERIX.DrugBenefit.Entities"; });

			// добавляем в референсы ссылку на сборку Entities
			parameters.ReferencedAssemblies.Add(
				currentAssembly.Location);

			StringBuilder SBModuleText = new StringBuilder();

			SBModuleText.Append(
"using System;\r\n" +
"using System.Collections;\r\n" +
"using System.Collections.Generic;\r\n" +
"using System.Reflection;\r\n" +
"using System.Diagnostics;\r\n" +
"\r\n" +
"namespace GALBERIX.DrugBenefit.Generated\r\n" +
"{\r\n" +
"	public class JoinWorker\r\n" +
"	{\r\n");

			// The generated namespace has no using for the entity namespaces, so all types are
			// written as full names; the list parameter is typed as List of TEntityType.
			SBModuleText.Append(
"\r\n" +
"		public static void DoJoin(" + typeof(IBenefitProxy).FullName + " dataProxy, List<" +
typeof(TEntityType).FullName + "> entityList)\r\n" +
"		{\r\n");

			// joinDirectories maps each associated type to a dictionary of that type's rows keyed
			// by id.
			SBModuleText.Append(
"\r\n" +
"			IList joinDirectory;\r\n" +
"			Dictionary<object, " + typeof(Directory).FullName + "> joinDictionary;\r\n" +
"			Dictionary<Type, Dictionary<object, " + typeof(Directory).FullName + ">> joinDirectories =\r\n" +
"				new Dictionary<Type, Dictionary<object, " + typeof(Directory).FullName + ">>();\r\n");

			FieldInfo[] flds = typeof(TEntityType).GetFields(BindingFlags.Instance |
				BindingFlags.Public | BindingFlags.NonPublic);

			PropertyInfo[] props = typeof(TEntityType).GetProperties(BindingFlags.Instance |
				BindingFlags.Public | BindingFlags.NonPublic);

			// добавляем загрузку справочников, с которыми производится join
			List<Type> joinedTypes = new List<Type>();
			// Each property with exactly one AssociationAttribute adds code that loads its
			// EntityType through Get. joinedTypes stops a type being loaded twice, which would
			// make joinDirectories.Add throw in the generated code.
			foreach (PropertyInfo prop in props)
			{
				AssociationAttribute[] asocAttributes = (AssociationAttribute[])prop.GetCustomAttributes(
					typeof(AssociationAttribute), false);

				if (asocAttributes.Length != 1)
					continue;

				AssociationAttribute asocAttr = asocAttributes[0];

				if (joinedTypes.Contains(asocAttr.EntityType))
					continue;

				joinedTypes.Add(asocAttr.EntityType);

				SBModuleText.Append(
"\r\n" +
"			joinDirectory = " + typeof(Directory).FullName + ".Get<");

				SBModuleText.Append(
					asocAttr.EntityType.FullName);

				SBModuleText.AppendLine(
					">(dataProxy, (" + typeof(ICondition).FullName + ")null, 0);");

				// Rows are keyed by the associated type's IdField member, so ids must be unique
				// within that directory; a repeat makes Add throw outside any try.
				SBModuleText.Append(
"\r\n" +
"			joinDictionary =\r\n" +
"				new Dictionary<object, " + typeof(Directory).FullName + ">();\r\n" +
"			joinDirectories.Add(typeof(" + asocAttr.EntityType.FullName + "), joinDictionary);\r\n" +
"\r\n" +
"			foreach (" + typeof(Directory).FullName + " row in joinDirectory)\r\n" +
"			{\r\n" +
"				joinDictionary.Add((row as " + asocAttr.EntityType.FullName + ")." + asocAttr.IdField + ",\r\n" +
"					row);\r\n" +
"			}\r\n");
			}

			// получаем словарь с описаниями join-ов
			Dictionary<string, Join> joins = new Dictionary<string, Join>();
			// For a field with exactly one JoinWithAttribute, IdField names a public property of
			// the entity whose AssociationAttribute gives the directory to search, and ValueField
			// names the row member that is copied into the field. Fields whose key property has no
			// single association are skipped.
			foreach (FieldInfo fld in flds)
			{
				JoinWithAttribute[] joinWithAttributes = (JoinWithAttribute[])fld.GetCustomAttributes(
					typeof(JoinWithAttribute), false);

				if (joinWithAttributes.Length != 1)
					continue;

				JoinWithAttribute joinAttr = joinWithAttributes[0];

				// If IdField names no public instance property, keyProperty is null and the next
				// call throws.
				PropertyInfo keyProperty = typeof(TEntityType).GetProperty(joinAttr.IdField,
					BindingFlags.Instance | BindingFlags.Public);

				AssociationAttribute[] asocAttributes = (AssociationAttribute[])keyProperty.GetCustomAttributes(
					typeof(AssociationAttribute), false);

				if (asocAttributes.Length != 1)
					continue;

				AssociationAttribute asocAttr = asocAttributes[0];

				// добавляем информацию о join-е в словарь
				joins.Add(fld.Name, new Join()
				{
					IdPropertyName = joinAttr.IdField,
					ValuePropertyName = joinAttr.ValueField,
					JoinWithType = asocAttr.EntityType,
				});
			}

			// The generated code assigns entityItem.<fieldName> by name, so the field must be
			// reachable from outside the entity type or the source fails to compile.
			SBModuleText.Append(
"\r\n" +
"			// сделать join для каждой строки в сущности\r\n" +
"			foreach (" + typeof(TEntityType).FullName + " entityItem in entityList)\r\n" +
"			{\r\n");

			// добавляем join-ы
			foreach (KeyValuePair<string, Join> join in joins)
			{
				Join joinInfo = join.Value;
				string fieldName = join.Key;

				// Each join is inside its own try, so an id missing from the dictionary leaves
				// only that field unset and the other joins still run. The #if DEBUG lines take
				// effect only if DEBUG is defined for this compile, and these parameters do not
				// define it. For a value-type id the null check never skips.
				SBModuleText.Append(
"\r\n" +

"				try\r\n" +
"				{\r\n" +
"					object id = entityItem." + joinInfo.IdPropertyName + ";\r\n" +
"\r\n" +
"					if (id != null)\r\n" +
"					{\r\n" +
"						" + joinInfo.JoinWithType + " row = joinDirectories[typeof(" + joinInfo.JoinWithType +
")][id] as " + joinInfo.JoinWithType + ";\r\n" +
"\r\n" +
"						entityItem." + fieldName + " = row." + joinInfo.ValuePropertyName + ";\r\n" +
"					}\r\n" +
"				}\r\n" +
"				catch\r\n" +
"#if DEBUG\r\n" +
"(Exception ex)\r\n" +
"#endif\r\n" +
"				{\r\n" +
"#if DEBUG\r\n" +
"					Debug.WriteLine(ex.Message);\r\n" +
"#endif\r\n" +
"				}\r\n");
			}

			SBModuleText.Append(
"\r\n" +
"			}\r\n" +
"		}\r\n" +
"	}\r\n" +
"}\r\n");

			// Each entity type gets its own assembly, and each of these contains the same class
			// name, which is why the MethodInfo is cached rather than a type name.
			System.CodeDom.Compiler.CompilerResults results =
				compiler.CompileAssemblyFromSource(parameters,
				SBModuleText.ToString());

			Assembly assembly = results.CompiledAssembly;
			
			object inst = assembly.CreateInstance("GALBERIX.DrugBenefit.Generated.JoinWorker");

			// DoJoin is static; the instance only serves to reach its Type, and JoinWith invokes
			// the method with a null target.
			MethodInfo mtd = inst.GetType().GetMethod("DoJoin");

			// The check is repeated under the lock because another thread may have stored a method
			// in the meantime; the first one stored is kept, while this call returns its own.
			lock (_methodCacheLocker)
			{
				if (!_methodCache.ContainsKey(typeof(TEntityType)))
				{
					_methodCache.Add(typeof(TEntityType), mtd);
				}
			}

			return mtd;
		}

		/// <summary>
		/// The compiled DoJoin for each entity type, read and written only under
		/// _methodCacheLocker. Nothing in this class removes entries.
		/// </summary>
		private static Dictionary<Type, MethodInfo> _methodCache = new Dictionary<Type, MethodInfo>();

		private static object _methodCacheLocker = new object();

		/// <summary>
		/// Загрузка сущности из базы данных
		/// </summary>
		/// <param name="dataProxy">Провайдер доступа к базе данных</param>
		/// <param name="condition">Условие</param>
		/// <param name="maxCount">Максимальное количество записей</param>
		/// <returns>Список сущностей</returns>
		private static List<TEntityType> LoadDirectory<TEntityType> (IBenefitProxy dataProxy, ICondition condition, int maxCount)
			where TEntityType : Directory, new()
		{
			List<Directory> entityList = null;

			if (dataProxy.GetType().FullName == "GALBERIX.DrugBenefit.Sql.Proxy" ||
				dataProxy.GetType().FullName == "GALBERIX.DrugBenefit.Service.Proxy")
			{
				// Two proxy types, matched by full type name, return the list directly. Any other
				// proxy returns bytes that CompressHelper turns back into Directory objects, with
				// TEntityType given as the expected type.
				entityList = dataProxy.GetDirectory(new TEntityType(), condition, maxCount, User.Instance.UserId);
			}
			else
			{
				byte[] compressedDirResult = dataProxy.GetDirectoryCompressed(
					typeof(TEntityType).AssemblyQualifiedName, condition, maxCount, User.Instance.UserId);

				entityList = CompressHelper.DecompressList<Directory>(compressedDirResult,
					new Type[] { typeof(TEntityType) });
			}

			List<TEntityType> result = entityList.ConvertAll<TEntityType>(
				new Converter<Directory, TEntityType>(
					delegate(Directory dir)
					{
						// A direct cast, so an element that is not a TEntityType throws
						// InvalidCastException.
						return (TEntityType)dir;
					}
				)
			);

			foreach (TEntityType dir in result)
			{
				// Each loaded entity gets the proxy, and setting it also runs that entity's
				// OnDataProxySet hook.
				dir.DataProxy = dataProxy;
			}

			return result;
		}

		#endregion

		#region Методы работы с кэшем сущностей

		/// <summary>
		/// Clears only DirectoryCache entries; the compiled join methods in _methodCache stay.
		/// </summary>
		public static void ClearCache<TEntityType>()
		{
			DirectoryCache.Instance.ClearCache<TEntityType>();
		}

		#endregion
	}
}

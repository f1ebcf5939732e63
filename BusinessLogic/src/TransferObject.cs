/*
 * Carries a type and a table of property values by name, so that an instance can be rebuilt later.
 * Add and Get fill and read the table. RepairInstance calls the type's parameterless constructor
 * and sets each named public property from the table.
 */
using System;
using System.Collections;

namespace BusinessLogic
{
	/// <summary>
	/// Summary description for TransferObject.
	/// </summary>
	[Serializable] 
	public class TransferObject	{

		// конструктор десерилизатора
		public TransferObject() {
			Values = new Hashtable();
		} 

		public Type Clazz { get; set; }  
		public Hashtable Values { get; set; }

		public object Get(string aspectName) {
			return Values[aspectName];
		}

		public TObject RepairInstance<TObject>(){
			object instance = Clazz.GetConstructor(new Type[0]).Invoke(new object[0]);
			// восстанавливаем всех агентов в их владельце
			foreach (DictionaryEntry entry in Values) {
				string aspectName = (string)entry.Key;
				object value = entry.Value;
				Clazz.GetProperty(aspectName).SetValue(instance, value, null);
			}
			return (TObject) instance;
		} 

		public void Add(string aspectName, object value) {
			Values[aspectName] = value;
		}

	}
}

/*
 * Keeps an original object and a working clone, so edits made through Current can be discarded or
 * applied. The constructor clones the original. CancelEdit replaces the working copy with a fresh
 * clone. EndEdit copies each instance field of the clone onto the original by reflection, so code
 * that holds the original sees the changes.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Класс в котором есть функционал отмены изменений
	/// </summary>
	public class EditableObject<TObjectType> where TObjectType : ICloneable, new()
	{
		private TObjectType _original;

		private TObjectType _editable;

		public TObjectType Current
		{
			get { return _editable; }
		}

		public EditableObject(TObjectType objectInst)
		{
			if (objectInst != null)
			{
				_original = objectInst;
				BeginEdit();
			}
			else
			{
				throw new ArgumentNullException("Объект objectInst должен быть не null", (Exception)null);
			}
		}

		private void BeginEdit()
		{
			_editable = (TObjectType)_original.Clone();
		}

		public void CancelEdit()
		{
			BeginEdit();
		}

		public void EndEdit()
		{
			Copy(_editable, _original);
		}

		/// <summary>
		/// GetFields on TObjectType does not return private fields declared in base classes, so
		/// those fields are not copied back.
		/// </summary>
		private static void Copy(TObjectType fromObject, TObjectType toObject)
		{
			System.Reflection.FieldInfo[] flds = typeof(TObjectType).GetFields(System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

			foreach (System.Reflection.FieldInfo fldInf in flds)
			{
				fldInf.SetValue(toObject, fldInf.GetValue(fromObject));
			}
		}
	}
}

/*
 * Holds one content stream operator name together with its operand objects, which callers fill
 * through the constructors or AddOperand.
 */
using System;
using System.Collections.Generic;
using PdfObject = ObjectTypes.PdfObject;

namespace ContentOperations {
	internal class ContentOperation {
		private List<PdfObject> operands;
		private string operatorName;
		public ContentOperation(  ) {
			SetOperands ( new List<PdfObject> (  ));
			SetOperatorName ( "" );
		}
		public ContentOperation( string name ) {
			SetOperands ( new List<PdfObject> (  ));
			SetOperatorName ( name );
		}

		/// <summary>
		/// The operand array is copied into a new list, so later changes to the caller's array do
		/// not reach this operation.
		/// </summary>
		public ContentOperation( string name, params PdfObject [] operands ) {
			SetOperands ( new List<PdfObject> ( operands ));
			SetOperatorName ( name );
		}
		public void AddOperand( PdfObject operand ) { GetOperands (  ).Add ( operand ); }

		public List<PdfObject> GetOperands(  ) { return operands; }
		public void SetOperands( List<PdfObject> value ) { operands = value; }

		public string GetOperatorName(  ) { return operatorName; }
		public void SetOperatorName( string value ) { operatorName = value; }

		/// <summary>
		/// Operands are left out of the string.
		/// </summary>
		public override String ToString(  ) { return GetOperatorName (  ); }
	}
}

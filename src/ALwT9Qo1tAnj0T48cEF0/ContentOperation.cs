/*
 * Represents one named operation holding an ordered, changeable list of PDF object operands. Each
 * constructor chains to the parameterless one, so the list starts empty and non-null and the name
 * starts empty before any later assignment.
 */
using System.Collections.Generic;

namespace ALwT9Qo1tAnj0T48cEF0 {
    internal class ContentOperation
    {
        private List<ObjectTypes.PdfObject> operands = null;
        private string name = "";
        public ContentOperation()
        {
            this.SetOperands(new List<ObjectTypes.PdfObject>());
            SetName("");
        }

        public ContentOperation(string name)
            : this()
        {
            SetName(name);
        }

        public ContentOperation(string name, params ObjectTypes.PdfObject[] operands)
            : this(name)
        {
            // Copies the params array into a new list, so later changes to the caller's array do
            // not reach the operands.
            this.SetOperands(new List<ObjectTypes.PdfObject>(operands));
        }

        public void AddOperand(ObjectTypes.PdfObject operand) => this.GetOperands().Add(operand);

        public List<ObjectTypes.PdfObject> GetOperands() => this.operands;

        /// <summary>
        /// Stores the caller's list itself rather than a copy, so AddOperand and outside code
        /// change the same list.
        /// </summary>
        public void SetOperands(List<ObjectTypes.PdfObject> value) => this.operands = value;

        public string GetName() => this.name;

        public void SetName(string value) => this.name = value;

        public override string ToString() => this.GetName();
    }
}

/*
 * Declares a set of operations, each a void member named for a stack shuffle, an arithmetic or
 * math function, a comparison, a logic or conversion step, or control such as If and Exec.
 * ReadByte returns a byte and End returns a bool. Only PushInt and Double take an argument.
 */
namespace StackOperations
{
	internal interface IOperandWriter
	{
		byte ReadByte();

		bool End();

		void Push();

		void Swap();

		void Pop();

		void Dup();

		void Rot();

		void Negate();

		void Abs();

		void Sqrt();

		void Sin();

		void Cos();

		void Tan();

		void Exp();

		void Log();

		void Log10();

		void Floor();

		void Ceiling();

		void Round();

		void Truncate();

		void Mod();

		void Pow();

		void Sign();

		void PushInt(int value);

		void Double(double d);

		void Not();

		void And();

		void Or();

		void Xor();

		void Eq();

		void Ne();

		void Gt();

		void Add();

		void Sub();

		void Div();

		void Mul();

		void LessThan();

		void GreaterEqual();

		void ToInt();

		void ToReal();

		void Copy();

		void Select();

		void Roll();

		void If();

		void IfElse();

		void Exec();

		void Index();

		void Bind();

		void Reset();

		void Flush();

		void Seek();

		void Finish();
	}
}

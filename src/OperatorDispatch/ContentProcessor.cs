/*
 * Checks a parsed content stream one operation at a time and passes each operation to a render
 * device. Process looks up each operator name in a static handler table that is filled once in the
 * static constructor. The matching handler checks a bit-flag state, the operand count and the
 * operand types, then makes one device call with the converted operands. All handlers share that
 * state through a ref int that is local to each Process call: it starts at 1, BeginText sets it to
 * 2, BeginInlineImage sets 4, MoveTo and AppendRectangle set 8, Clip sets 16, and the ending or
 * painting handlers return it to 1. An operator with no registered handler is passed to the device
 * only inside a compatibility section; anywhere else it raises an OperatorException.
 */
using System;
using System.Collections.Generic;
using App.Collections;
using ContentOperation = ContentOperations.ContentOperation;
using IRenderDevice = OperatorHandling.IRenderDevice;
using CharacterCodeValue = CharacterCodes.CharacterCodeValue;
using NameObject = Document.Names.NameObject;
using PdfNameObject = PdfStrings.PdfNameObject;
using WidthArray = ArrayTypes.WidthArray;
using IntegerValue = PdfIntegers.PdfInteger;
using OperatorException = OperatorErrors.OperatorException;
using DecodeException = DecodeErrors.DecodeException;

namespace OperatorDispatch
{
	/// <summary>
	/// A single shared instance is used. The handler table is static and Process keeps its state in
	/// locals, so the one instance carries nothing from one content stream to the next.
	/// </summary>
	internal class ContentProcessor : Processing.IContentProcessor
	{
		// Utility delegate for processing operations
		private delegate void OperatorHandler(
			ContentOperation op,
			IRenderDevice device,
			ref int state);

		/// <summary>
		/// Maps each operator name, resolved through StringLookup when the type is initialized, to
		/// its handler. FillPath is registered under two separate keys. Lookups use the default
		/// ordinal, case-sensitive string comparison.
		/// </summary>
		private static readonly Dictionary<string, OperatorHandler> handlers;
		private static readonly ContentProcessor instance;

		/// <summary>
		/// Dictionary.Add throws on a duplicate key. If any two lookups returned the same string,
		/// type initialization would fail and every later use of the class would throw
		/// TypeInitializationException.
		/// </summary>
		static ContentProcessor()
		{
			// The instance is created before the table is filled. This has no effect, because only
			// Process reads the table and it cannot run until the static constructor has finished.
			instance = new ContentProcessor();

			// Initialize the dictionary with all operation handlers
			handlers = new Dictionary<string, OperatorHandler>();
			handlers.Add(ResourceKeys.StringLookup.GetMessage(43468), MoveToNextLineAndShowText);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(7180), SetSpacingAndShowText);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83324), CloseFillStrokePath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83166), FillStrokePath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89214), CloseFillStrokePathEvenOdd);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89222), FillStrokePathEvenOdd);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89230), BeginMarkedContentWithProperties);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89240), BeginInlineImage);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89248), BeginMarkedContent);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89258), BeginText);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89266), BeginCompatibility);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83330), CurveTo);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89274), ConcatMatrix);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89282), SetStrokeColorSpace);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(63630), SetFillColorSpace);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83336), SetDash);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89290), PaintXObject);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(64190), MarkPointWithProperties);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89298), EndInlineImage);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89306), EndMarkedContent);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89316), EndText);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89324), EndCompatibility);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(77328), FillPath);
			// This is a second key for FillPath, so both keys get the same state check, the same
			// device call and the same reset to state 1.
			handlers.Add(ResourceKeys.StringLookup.GetMessage(64616), FillPath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89332), FillPathEvenOdd);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83348), SetStrokeGray);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(65658), SetFillGray);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89340), SetGraphicsState);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83354), ClosePath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83360), SetFlatness);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(7186), BeginInlineImageData);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83366), SetLineJoin);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83172), SetLineCap);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83372), SetStrokeCmyk);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(65694), SetFillCmyk);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83378), LineTo);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83384), MoveTo);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(54844), SetMiterLimit);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89348), MarkPoint);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(77322), EndPath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83402), SaveGraphicsState);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(67894), RestoreGraphicsState);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89356), AppendRectangle);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89364), SetStrokeRgb);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89372), SetFillRgb);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89380), SetRenderingIntent);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83408), CloseStrokePath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(68250), StrokePath);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89388), SetStrokeColor);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89396), SetFillColor);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89404), SetStrokeColorN);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89414), SetFillColorN);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89424), PaintShading);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89432), MoveToNextLine);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89440), SetCharacterSpacing);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89448), MoveTextPosition);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(6874), MoveTextPositionSetLeading);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89456), SetFont);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89464), ShowText);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89472), ShowTextArray);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89480), SetTextLeading);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89488), SetTextMatrix);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89496), SetTextRenderingMode);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89504), SetTextRise);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89512), SetWordSpacing);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89520), SetHorizontalScaling);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83420), CurveToV);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83426), SetLineWidth);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(70000), Clip);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(89528), ClipEvenOdd);
			handlers.Add(ResourceKeys.StringLookup.GetMessage(83432), CurveToY);
		}

		/// <summary>
		/// Returns the single instance created in the static constructor. Every caller shares it.
		/// </summary>
		public static ContentProcessor GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// Reports whether the handler table contains this exact operator name. Process uses the
		/// same test to decide between dispatching an operator and treating it as unknown.
		/// </summary>
		public static bool HasHandler(string a)
		{
			return handlers.ContainsKey(a);
		}

		#region IContentProcessor
		/// <summary>
		/// Handles the operations in order and stops at the first exception. Each handler both
		/// validates against the current state and updates it, so the order of operations decides
		/// which operators are accepted.
		/// </summary>
		public void Process(ItemList content, IRenderDevice device)
		{
			// Starts in state 1, which is the only state accepted by BeginText, BeginInlineImage,
			// PaintXObject, PaintShading, ConcatMatrix and RestoreGraphicsState. Because the state
			// is local, an unfinished text object or path from an earlier call does not carry
			// over.
			int state = 1;
			// Nesting depth of compatibility sections. It can go negative if an end operator comes
			// before its begin; then the depth > 0 test below fails and unknown operators throw.
			int compatibilityDepth = 0;

			// Loop all content
			foreach (var operation in content)
			{
				if (handlers.TryGetValue(operation.GetOperatorName(), out var handler))
				{
					// Delegate equality compares the target and the method, so a new delegate over
					// the same static method equals the one stored in the table. The depth changes
					// before the handler runs; if the handler then throws, the whole call ends
					// anyway.
					if (handler == new OperatorHandler(BeginCompatibility))
					{
						compatibilityDepth++;
					}
					else if (handler == new OperatorHandler(EndCompatibility))
					{
						compatibilityDepth--;
					}

					// Execute operation
					handler(operation, device, ref state);
					// Known operators always go through their handler, even inside a compatibility
					// section, so their state and operand rules still apply there.
					continue;
				}

				// Unknown operators are accepted only while at least one compatibility section is
				// open. They skip the state machine and leave the state unchanged.
				if (compatibilityDepth > 0)
				{
					device.HandleUnknownOperator(operation);
					continue;
				}

				// Outside a compatibility section an unknown operator stops processing, and
				// EndContent is never called for this stream.
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(89536) + operation.GetOperatorName() + ResourceKeys.StringLookup.GetMessage(89576));
			}

			// Reached only when every operation was handled without an exception. The final state
			// is not checked, so an unbalanced BeginText that leaves state 2 still ends normally.
			device.EndContent();
		}
		#endregion // IContentProcessor

		#region Operations

		/// <summary>
		/// Mask 1 allows this only in the base state, not inside text, a path or an inline image.
		/// Exactly one name operand is required.
		/// </summary>
		private static void PaintShading(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 1);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.PaintShading(op.GetOperands()[0].AsName());
		}

		/// <summary>
		/// Has no state check, so it is accepted in every state and changes nothing. Process does
		/// the depth counting before this runs.
		/// </summary>
		private static void BeginCompatibility(ContentOperation op, IRenderDevice device, ref int state)
		{
			CheckOperandsCount(op, 0);
			device.BeginCompatibilitySection();
		}

		/// <summary>
		/// Also has no state check. The depth decrement happens in Process, not here.
		/// </summary>
		private static void EndCompatibility(ContentOperation op, IRenderDevice device, ref int state)
		{
			CheckOperandsCount(op, 0);
			device.EndCompatibilitySection();
		}

		/// <summary>
		/// Like PaintShading, this is accepted only in state 1.
		/// </summary>
		private static void PaintXObject(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 1);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.PaintXObject(op.GetOperands()[0].AsName());
		}

		/// <summary>
		/// Mask 3 accepts state 1 or state 2. Only the first operand is type-checked; the second
		/// may be a name or a dictionary, its runtime kind picks the device overload, and any other
		/// kind throws before the device is called.
		/// </summary>
		private static void BeginMarkedContentWithProperties(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(NameObject));

			if (op.GetOperands()[1].IsName() == false && op.GetOperands()[1].IsDictionary() == false)
			{
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(89694) + op.GetOperatorName() + ResourceKeys.StringLookup.GetMessage(89744));
			}

			if (op.GetOperands()[1].IsName())
			{
				device.BeginMarkedContentWithProperties(op.GetOperands()[0].AsName(), op.GetOperands()[1].AsName());
			}
			else
			{
				device.BeginMarkedContentWithProperties(op.GetOperands()[0].AsName(), op.GetOperands()[1].AsDictionary());
			}
		}

		/// <summary>
		/// Follows the same state, count and second-operand rules as
		/// BeginMarkedContentWithProperties, but calls the MarkPointWithProperties overloads.
		/// </summary>
		private static void MarkPointWithProperties(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(NameObject));

			if (op.GetOperands()[1].IsName() == false && op.GetOperands()[1].IsDictionary() == false)
			{
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(89694) + op.GetOperatorName() + ResourceKeys.StringLookup.GetMessage(89744));
			}

			if (op.GetOperands()[1].IsName())
			{
				device.MarkPointWithProperties(op.GetOperands()[0].AsName(), op.GetOperands()[1].AsName());
			}
			else
			{
				device.MarkPointWithProperties(op.GetOperands()[0].AsName(), op.GetOperands()[1].AsDictionary());
			}
		}

		/// <summary>
		/// Mask 3 allows this both outside and inside a text object. It needs exactly one name.
		/// </summary>
		private static void MarkPoint(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.MarkPoint(op.GetOperands()[0].AsName());
		}

		/// <summary>
		/// Mask 3; no operands. Whether begins and ends are balanced is not tracked here.
		/// </summary>
		private static void EndMarkedContent(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 0);
			device.EndMarkedContent();
		}

		/// <summary>
		/// Mask 3; it takes exactly one name and does not change the state.
		/// </summary>
		private static void BeginMarkedContent(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.BeginMarkedContent(op.GetOperands()[0].AsName());
		}

		/// <summary>
		/// Mask 3 allows a color change outside paths, with or without a text object open. During
		/// path construction (8) or after a clip (16) it throws. All four operands must be numeric
		/// and are passed in order.
		/// </summary>
		private static void SetStrokeCmyk(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 4);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			device.SetStrokeCmyk(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber());
		}

		private static void SetFillCmyk(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 4);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			device.SetFillCmyk(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber());
		}

		/// <summary>
		/// Same state and type rules as the CMYK handlers, but with exactly three operands.
		/// </summary>
		private static void SetStrokeRgb(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 3);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			device.SetStrokeRgb(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber());
		}

		private static void SetFillRgb(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 3);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			device.SetFillRgb(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber());
		}

		/// <summary>
		/// Exactly one numeric operand; mask 3, like the other color setters.
		/// </summary>
		private static void SetStrokeGray(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetStrokeGray(op.GetOperands()[0].AsNumber());
		}

		private static void SetFillGray(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetFillGray(op.GetOperands()[0].AsNumber());
		}

		/// <summary>
		/// Accepts any number of numeric operands, including none, in which case an empty array is
		/// passed. The count is not checked against anything here.
		/// </summary>
		private static void SetStrokeColor(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			var args = new CharacterCodeValue[op.GetOperands().Count];
			for (int i = 0; i < op.GetOperands().Count; i++)
			{
				CheckOperandType(op, i, typeof(CharacterCodeValue));
				args[i] = op.GetOperands()[i].AsNumber();
			}
			device.SetStrokeColorValues(args);
		}

		/// <summary>
		/// If the last operand is a name, it is split off as the pattern name and only the operands
		/// before it must be numeric. For example, [0.2, 0.4, /P1] gives args of length 2 plus P1.
		/// Without a trailing name, every operand must be numeric.
		/// </summary>
		private static void SetStrokeColorN(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);

			// Check last operand
			if (op.GetOperands()[op.GetOperands().Count - 1].IsName()) // Is PatternName?
			{
				var args = new CharacterCodeValue[op.GetOperands().Count - 1];
				for (int i = 0; i < op.GetOperands().Count - 1; i++)
				{
					CheckOperandType(op, i, typeof(CharacterCodeValue));
					args[i] = op.GetOperands()[i].AsNumber();
				}
				device.SetStrokeColorWithPattern(args, op.GetOperands()[op.GetOperands().Count - 1].AsName());
			}
			else
			{
				var args = new CharacterCodeValue[op.GetOperands().Count];
				for (int i = 0; i < op.GetOperands().Count; i++)
				{
					CheckOperandType(op, i, typeof(CharacterCodeValue));
					args[i] = op.GetOperands()[i].AsNumber();
				}
				device.SetStrokeColorArray(args);
			}
		}

		/// <summary>
		/// Works like SetStrokeColor for the fill side: a variable count of numeric operands, each
		/// type-checked, with no count check.
		/// </summary>
		private static void SetFillColor(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			var args = new CharacterCodeValue[op.GetOperands().Count];
			for (int i = 0; i < op.GetOperands().Count; i++)
			{
				CheckOperandType(op, i, typeof(CharacterCodeValue));
				args[i] = op.GetOperands()[i].AsNumber();
			}
			device.SetFillColorValues(args);
		}

		/// <summary>
		/// Works like SetStrokeColorN: a trailing name becomes the pattern name and the remaining
		/// numbers go to SetFillColorWithPattern; otherwise every operand must be numeric.
		/// </summary>
		private static void SetFillColorN(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);

			// Check last operand
			if (op.GetOperands()[op.GetOperands().Count - 1].IsName()) // Is PatternName?
			{
				var args = new CharacterCodeValue[op.GetOperands().Count - 1];
				for (int i = 0; i < op.GetOperands().Count - 1; i++)
				{
					CheckOperandType(op, i, typeof(CharacterCodeValue));
					args[i] = op.GetOperands()[i].AsNumber();
				}
				device.SetFillColorWithPattern(args, op.GetOperands()[op.GetOperands().Count - 1].AsName());
			}
			else
			{
				var args = new CharacterCodeValue[op.GetOperands().Count];
				for (int i = 0; i < op.GetOperands().Count; i++)
				{
					CheckOperandType(op, i, typeof(CharacterCodeValue));
					args[i] = op.GetOperands()[i].AsNumber();
				}
				device.SetFillColorArray(args);
			}
		}

		/// <summary>
		/// Exactly one name operand, mask 3. The name goes to the device unresolved.
		/// </summary>
		private static void SetStrokeColorSpace(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.SetStrokeColorSpaceByName(op.GetOperands()[0].AsName());
		}

		private static void SetFillColorSpace(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.SetFillColorSpaceByName(op.GetOperands()[0].AsName());
		}

		/// <summary>
		/// Valid only in state 4, which BeginInlineImage sets. The single operand is checked as
		/// PdfNameObject and read with AsString. The state then returns to 1 so that ordinary
		/// operators are accepted again.
		/// </summary>
		private static void EndInlineImage(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 4);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(PdfNameObject));
			device.EndInlineImage(op.GetOperands()[0].AsString());
			state = 1;
		}

		/// <summary>
		/// Also requires state 4 and leaves it unchanged. Operands are read as key/value pairs:
		/// with four operands, 0 and 2 must be names and become keys, while 1 and 3 are stored
		/// without a type check. An odd count throws before any pair is added.
		/// </summary>
		private static void BeginInlineImageData(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 4);
			if (op.GetOperands().Count % 2 != 0)
			{
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(89856));
			}
			var setOperands = new DictionaryTypes.DictionaryObject();
			for (int i = 0; i < op.GetOperands().Count; i += 2)
			{
				CheckOperandType(op, i, typeof(NameObject));
				setOperands.Add(op.GetOperands()[i].AsName().Symbol, op.GetOperands()[i + 1]);
			}
			device.SetInlineImageDictionary(setOperands);
		}

		/// <summary>
		/// Valid only from state 1. It moves to state 4, where the only handlers accepted are the
		/// two inline-image handlers and those with no state check, until EndInlineImage runs.
		/// </summary>
		private static void BeginInlineImage(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 1);
			CheckOperandsCount(op, 0);
			device.BeginInlineImage();
			state = 4;
		}

		/// <summary>
		/// Mask 2 restricts text showing to the state entered by BeginText. The single operand must
		/// be an array.
		/// </summary>
		private static void ShowTextArray(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(WidthArray));
			device.ShowTextArray(op.GetOperands()[0].AsArray());
		}

		/// <summary>
		/// State 2 only. It needs two numbers followed by a PdfNameObject, which is passed with
		/// AsString.
		/// </summary>
		private static void SetSpacingAndShowText(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 3);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(PdfNameObject));
			device.SetSpacingAndShowText(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsString());
		}

		private static void MoveToNextLineAndShowText(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(PdfNameObject));
			// Passes the operand object itself through a cast; the type check above ensures the
			// cast succeeds.
			device.ShowTextNextLineBytes((PdfNameObject)op.GetOperands()[0]);
		}

		/// <summary>
		/// State 2 only, exactly one PdfNameObject, cast and passed as in
		/// MoveToNextLineAndShowText.
		/// </summary>
		private static void ShowText(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(PdfNameObject));
			device.ShowTextBytes((PdfNameObject)op.GetOperands()[0]);
		}

		/// <summary>
		/// State 2 only; takes no operands.
		/// </summary>
		private static void MoveToNextLine(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 0);
			device.NextLine();
		}

		/// <summary>
		/// State 2 only. Six numbers are passed in operand order.
		/// </summary>
		private static void SetTextMatrix(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 6);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			CheckOperandType(op, 4, typeof(CharacterCodeValue));
			CheckOperandType(op, 5, typeof(CharacterCodeValue));
			device.SetTextMatrix(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber(), op.GetOperands()[4].AsNumber(), op.GetOperands()[5].AsNumber());
		}

		/// <summary>
		/// State 2 only; two numbers. Like MoveTextPosition, it does not change the state.
		/// </summary>
		private static void MoveTextPositionSetLeading(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			device.MoveToNextLineWithOffset(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber());
		}

		private static void MoveTextPosition(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			device.MoveTextByOffset(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber());
		}

		/// <summary>
		/// Unlike positioning and showing, the text-state setters use mask 3, so they are accepted
		/// before BeginText as well as inside a text object.
		/// </summary>
		private static void SetTextRise(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetTextRise(op.GetOperands()[0].AsNumber());
		}

		/// <summary>
		/// The operand must be an integer value, not just any number, and is passed with AsInteger.
		/// </summary>
		private static void SetTextRenderingMode(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(IntegerValue));
			device.SetRenderMode(op.GetOperands()[0].AsInteger());
		}

		/// <summary>
		/// A font name followed by one number; mask 3.
		/// </summary>
		private static void SetFont(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(NameObject));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			device.SetFont(op.GetOperands()[0].AsName(), op.GetOperands()[1].AsNumber());
		}

		private static void SetTextLeading(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetLeading(op.GetOperands()[0].AsNumber());
		}

		private static void SetHorizontalScaling(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetHorizontalScaling(op.GetOperands()[0].AsNumber());
		}

		private static void SetWordSpacing(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetWordSpacing(op.GetOperands()[0].AsNumber());
		}

		private static void SetCharacterSpacing(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetCharacterSpacing(op.GetOperands()[0].AsNumber());
		}

		/// <summary>
		/// Valid only from state 2, and returns to 1.
		/// </summary>
		private static void EndText(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 2);
			CheckOperandsCount(op, 0);
			device.ExitTextObject();
			state = 1;
		}

		/// <summary>
		/// Valid only from state 1, so a text object cannot start inside a path, an inline image or
		/// another text object.
		/// </summary>
		private static void BeginText(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 1);
			CheckOperandsCount(op, 0);
			device.EnterTextObject();
			state = 2;
		}

		/// <summary>
		/// Requires state 8 and moves to 16. In state 16 only the painting handlers (mask 24) and
		/// the handlers with no state check are accepted, so a second clip or more path segments
		/// throw.
		/// </summary>
		private static void ClipEvenOdd(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 8);
			CheckOperandsCount(op, 0);
			device.SetPendingClipEvenOdd();
			state = 16;
		}

		/// <summary>
		/// Same state rules as ClipEvenOdd; only the device call differs.
		/// </summary>
		private static void Clip(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 8);
			CheckOperandsCount(op, 0);
			device.SetPendingClipNonZero();
			state = 16;
		}

		/// <summary>
		/// Has no state check, so it returns to state 1 from any state, including 2 or 4.
		/// </summary>
		private static void EndPath(ContentOperation op, IRenderDevice device, ref int state)
		{
			CheckOperandsCount(op, 0);
			device.EndPath();
			state = 1;
		}

		/// <summary>
		/// Mask 24 accepts 8 or 16, so painting works with or without a pending clip. Like every
		/// painting handler, it resets to 1.
		/// </summary>
		private static void CloseFillStrokePathEvenOdd(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.CloseFillAndStrokeEvenOdd();
			state = 1;
		}

		private static void CloseFillStrokePath(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.CloseFillAndStroke();
			state = 1;
		}

		private static void FillStrokePathEvenOdd(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.FillAndStrokeEvenOdd();
			state = 1;
		}

		private static void FillStrokePath(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.FillAndStroke();
			state = 1;
		}

		private static void FillPathEvenOdd(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.FillPathEvenOdd();
			state = 1;
		}

		/// <summary>
		/// Both FillPath keys land here, and each ends the path by resetting to 1.
		/// </summary>
		private static void FillPath(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.FillPath();
			state = 1;
		}

		private static void CloseStrokePath(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.CloseAndStroke();
			state = 1;
		}

		private static void StrokePath(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 24);
			CheckOperandsCount(op, 0);
			device.Stroke();
			state = 1;
		}

		/// <summary>
		/// Mask 9 lets a rectangle start a path from 1 or extend one in 8. Afterwards the state is
		/// 8, so segments and painting can follow.
		/// </summary>
		private static void AppendRectangle(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 9);
			CheckOperandsCount(op, 4);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			device.AppendRectangle(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber());
			state = 8;
		}

		/// <summary>
		/// If the state check fails, the operator is ignored with no device call and no state
		/// change. The catch covers only the state check, so a wrong operand count still throws.
		/// </summary>
		private static void ClosePath(ContentOperation op, IRenderDevice device, ref int state)
		{
			try
			{
				MinCheckOperands(op, state, 8);
			}
			catch (Exception)
			{
				return;
			}
			CheckOperandsCount(op, 0);
			device.ClosePath();
		}

		/// <summary>
		/// State 8 only, so a segment is accepted only after MoveTo or AppendRectangle. Four
		/// numbers; the state does not change.
		/// </summary>
		private static void CurveToY(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 8);
			CheckOperandsCount(op, 4);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			device.AppendCurveReplicatingEnd(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber());
		}

		private static void CurveToV(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 8);
			CheckOperandsCount(op, 4);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			device.AppendCurveReplicatingStart(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber());
		}

		/// <summary>
		/// State 8 only; six numbers passed in order; the state does not change.
		/// </summary>
		private static void CurveTo(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 8);
			CheckOperandsCount(op, 6);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			CheckOperandType(op, 4, typeof(CharacterCodeValue));
			CheckOperandType(op, 5, typeof(CharacterCodeValue));
			device.AppendBezierCurve(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber(), op.GetOperands()[4].AsNumber(), op.GetOperands()[5].AsNumber());
		}

		/// <summary>
		/// State 8 only, so a LineTo before any MoveTo or AppendRectangle throws.
		/// </summary>
		private static void LineTo(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 8);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			device.LineTo(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber());
		}

		/// <summary>
		/// Mask 9 matches AppendRectangle: it either starts a path or begins a new subpath inside
		/// one, and sets the state to 8.
		/// </summary>
		private static void MoveTo(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 9);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			device.MoveTo(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber());
			state = 8;
		}

		/// <summary>
		/// State 1 only, so a transform change inside a text object, a path or an inline image
		/// throws.
		/// </summary>
		private static void ConcatMatrix(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 1);
			CheckOperandsCount(op, 6);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			CheckOperandType(op, 2, typeof(CharacterCodeValue));
			CheckOperandType(op, 3, typeof(CharacterCodeValue));
			CheckOperandType(op, 4, typeof(CharacterCodeValue));
			CheckOperandType(op, 5, typeof(CharacterCodeValue));
			device.ConcatenateTransform(op.GetOperands()[0].AsNumber(), op.GetOperands()[1].AsNumber(), op.GetOperands()[2].AsNumber(), op.GetOperands()[3].AsNumber(), op.GetOperands()[4].AsNumber(), op.GetOperands()[5].AsNumber());
		}

		/// <summary>
		/// Mask 1 allows a restore only in the base state.
		/// </summary>
		private static void RestoreGraphicsState(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 1);
			CheckOperandsCount(op, 0);
			device.RestoreGraphicsState();
		}

		/// <summary>
		/// Mask 9 also accepts state 8. A save made during path construction can only be matched by
		/// a restore after the path is painted or ended.
		/// </summary>
		private static void SaveGraphicsState(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 9);
			CheckOperandsCount(op, 0);
			device.SaveGraphicsState();
		}

		/// <summary>
		/// Mask 3. The single name is passed to the device unresolved.
		/// </summary>
		private static void SetGraphicsState(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			device.ApplyGraphicsStateDictionary(op.GetOperands()[0].AsName());
		}

		private static void SetFlatness(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetFlatness(op.GetOperands()[0].AsNumber());
		}

		private static void SetRenderingIntent(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(NameObject));
			// ToRenderingIntent runs before the device call, so an unrecognized name throws
			// DecodeException and the device is never reached.
			device.SetRenderingIntent(ToRenderingIntent(op.GetOperands()[0].AsName()));
		}

		/// <summary>
		/// An array followed by a number; mask 3.
		/// </summary>
		private static void SetDash(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 2);
			CheckOperandType(op, 0, typeof(WidthArray));
			CheckOperandType(op, 1, typeof(CharacterCodeValue));
			device.SetDashPattern(op.GetOperands()[0].AsArray(), op.GetOperands()[1].AsNumber());
		}

		private static void SetMiterLimit(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetMiterLimit(op.GetOperands()[0].AsNumber());
		}

		/// <summary>
		/// Line join and line cap both require an integer value, not just any number.
		/// </summary>
		private static void SetLineJoin(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(IntegerValue));
			device.SetLineJoinStyle(op.GetOperands()[0].AsInteger());
		}

		private static void SetLineCap(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 3);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(IntegerValue));
			device.SetLineCapStyle(op.GetOperands()[0].AsInteger());
		}

		/// <summary>
		/// Mask 11 (1|2|8) accepts the base state, text state and path construction, but not state
		/// 4 or 16.
		/// </summary>
		private static void SetLineWidth(ContentOperation op, IRenderDevice device, ref int state)
		{
			MinCheckOperands(op, state, 11);
			CheckOperandsCount(op, 1);
			CheckOperandType(op, 0, typeof(CharacterCodeValue));
			device.SetLineWidth(op.GetOperands()[0].AsNumber());
		}
		#endregion // Operations

		#region Operation utilities

		/// <summary>
		/// This tests only the state, never the operands. It throws when the state shares no bit
		/// with the mask. For example, state 2 with mask 3 gives 2 &amp; 3 = 2 and passes, while
		/// state 8 with mask 3 gives 0 and throws.
		/// </summary>
		private static void MinCheckOperands(ContentOperation op, int state, int allowedStateValue)
		{
			if ((state & allowedStateValue) == 0)
			{
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(89932) + op.GetOperatorName() + ResourceKeys.StringLookup.GetMessage(89956));
			}
		}

		/// <summary>
		/// Requires an exact count. Handlers call it after the state check, so a state error is
		/// reported first.
		/// </summary>
		private static void CheckOperandsCount(ContentOperation op, int operandsCount)
		{
			if (op.GetOperands().Count != operandsCount)
			{
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(43468) +
					op.GetOperatorName() +
					ResourceKeys.StringLookup.GetMessage(90170) +
					operandsCount +
					ResourceKeys.StringLookup.GetMessage(90216));
			}
		}

		/// <summary>
		/// IsInstanceOfType also accepts derived types. The message gives a one-based position, so
		/// index 0 is reported as operand 1.
		/// </summary>
		private static void CheckOperandType(ContentOperation op, int index, Type operandType)
		{
			if (!operandType.IsInstanceOfType(op.GetOperands()[index]))
			{
				throw new OperatorException(ResourceKeys.StringLookup.GetMessage(90244) +
					(index + 1) +
					ResourceKeys.StringLookup.GetMessage(90264) +
					op.GetOperatorName() +
					ResourceKeys.StringLookup.GetMessage(90296) +
					operandType?.Name +
					ResourceKeys.StringLookup.GetMessage(52752));
			}
		}

		/// <summary>
		/// Compares the symbol with four constants in turn and returns the first match. Any other
		/// name throws DecodeException, with the name appended to the message.
		/// </summary>
		private static ColorRendering.RenderingIntent ToRenderingIntent(NameObject a)
		{
			if (a.Symbol == KeyModels.CMapOperator.RelativeColorimetric)
				return ColorRendering.RenderingIntent.RelativeColorimetric;
			if (a.Symbol == KeyModels.CMapOperator.AbsoluteColorimetric)
				return ColorRendering.RenderingIntent.AbsoluteColorimetric;
			if (a.Symbol == KeyModels.CMapOperator.Saturation)
				return ColorRendering.RenderingIntent.Saturation;
			if (a.Symbol == KeyModels.CMapOperator.Perceptual)
				return ColorRendering.RenderingIntent.Perceptual;
			throw new DecodeException(ResourceKeys.StringLookup.GetMessage(90338) + a.Name);
		}

		#endregion // Operation utilities
	}
}

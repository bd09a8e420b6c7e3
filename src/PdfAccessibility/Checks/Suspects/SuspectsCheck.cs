/*
 * Fails the document when its mark info sets Suspects to true and passes it otherwise, including
 * when Suspects is absent.
 */
using FENREZA.Matterhorn.Properties;
using Checks;
using MarkInfos;

namespace PdfAccessibility.Checks.Suspects
{
	internal class SuspectsCheck : PdfCheckBase
	{
		public override string Id => ResourceKeys.StringLookup.GetMessage(-388433311 ^ -388259419);
		public override string Caption => Resources.CheckCaptionSuspectsIsFalse;
		public override uint UAWeight => 1;

		/// <summary>
		/// Stays false when no mark info arrives, so OnDocumentEnd then passes the document.
		/// </summary>
		private bool _markInfoLoaded;

		public override void OnMarkInfo(MarkInfoFactory a)
		{
			_markInfoLoaded = true;

			if (a.Suspects is true)
			{
				SetStatus(Resources.CheckFailSuspectsIsFalse, -1, null, null);
			}
			else
			{
				SetOk();
			}
		}

		public override void OnDocumentEnd()
		{
			if (!_markInfoLoaded)
			{
				SetOk();
			}
		}
	}
}

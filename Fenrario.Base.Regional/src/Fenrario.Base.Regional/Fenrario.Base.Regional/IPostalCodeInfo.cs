/*
 * Declares postal-code settings and a try-style split of a full code into base and detail parts.
 */
namespace Fenrario.Base.Regional {
	public interface IPostalCodeInfo {
		bool HasDetailPostalCodesOnArcs { get; set; }

		int FuzzyMatchPostalCodeWidth { get; set; }

		bool TryParsePostalCode(string fullPostalCode, out string basePostalCode, out string detailPostalCode);
	}
}

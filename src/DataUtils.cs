/*
 * Number formatting for counters. A number above the threshold is shortened with K, M or B and at
 * most one decimal, e.g. 1500 gives "1.5K"; a number at or below it is shown whole.
 */
public static class DataUtils
{
	static readonly string[] SUFFIXES = new string[]{"K", "M", "B"};

	public static string abreviateNumber(float number, int threshold)
	{
		if (System.Math.Abs(number) <= threshold)
		{
			return ((int)number).ToString();
		}

		int suffix = -1;
		while (System.Math.Abs(number) >= 1000f && suffix < SUFFIXES.Length - 1)
		{
			number /= 1000f;
			suffix++;
		}

		string text = (System.Math.Floor(number * 10f) / 10f).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture);
		return suffix < 0 ? text : text + SUFFIXES[suffix];
	}
}

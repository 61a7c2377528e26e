/*
 * A min and max float pair, such as the score effect's 0.5 to 1.5 scale.
 */
using System;

[Serializable]
public class FloatRange {
	public float min;
	public float max;
}

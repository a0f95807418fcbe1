/*
 * Stores 33 numeric properties in one double array with 1-based IDs, so ID n lives at index n-1
 * and only IDs 1 to 33 are in range. Bools are stored as 1.0 or 0.0 and read back as greater than
 * zero. Level is kept separately.
 */
namespace MELVAREX
{
	internal class CSBUCDataUtil : CSBUCBase
	{
		private double[] doubleProperties;
		private int mLevel;
		public CSBUCDataUtil()
		{
			this.doubleProperties = new double[33];
		}
		public int GetInt(int propertyID)
		{
			// The cast truncates toward zero, so 2.9 reads as 2 and -2.9 as -2.
			return (int)this.doubleProperties[propertyID - 1];
		}
		public double GetDouble(int propertyID)
		{
			return this.doubleProperties[propertyID - 1];
		}
		public bool GetBool(int propertyID)
		{
			return this.doubleProperties[propertyID - 1] > 0.0;
		}
		public void SetInt(int propertyID, int newVal)
		{
			this.doubleProperties[propertyID - 1] = newVal;
		}
		public void SetDouble(int propertyID, double newVal)
		{
			this.doubleProperties[propertyID - 1] = newVal;
		}
		public void SetBool(int propertyID, bool newVal)
		{
			if (newVal)
			{
				this.doubleProperties[propertyID - 1] = 1.0;
			}
			else
			{
				this.doubleProperties[propertyID - 1] = 0.0;
			}
		}
		public void SetLevel(int level)
		{
			this.mLevel = level;
		}
		public int GetLevel()
		{
			return this.mLevel;
		}
	}
}

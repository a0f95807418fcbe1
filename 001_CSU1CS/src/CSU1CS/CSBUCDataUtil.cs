/*
 * Holds 33 numeric properties for a unit in a double array, read and written as int, double or
 * bool by a 1-based property ID, plus a separate level.
 */
namespace CSU1CS
{
	/// <summary>
	/// Cs buc data util.
	/// 临时存储数据使用的
	/// </summary>
	internal class CSBUCDataUtil: CSBUCBase
	{
		/// <summary>
		/// The double properties.
		/// </summary>
		private double[] doubleProperties =  null;
        int mLevel;

        public CSBUCDataUtil ()
		{
            doubleProperties = new double[33];
        }

		public int GetInt(int propertyID)
		{
			// IDs run 1 to 33; anything else throws IndexOutOfRangeException. The cast truncates
			// toward zero, so 2.9 reads as 2.
			return (int)doubleProperties[propertyID - 1];
		}
		public double GetDouble(int propertyID)
		{
			return doubleProperties[propertyID - 1];
		}
		public bool GetBool(int propertyID)
		{
			// Booleans are stored as 1 or 0, and any positive stored value reads as true.
			return doubleProperties[propertyID - 1] > 0;
		}
		public void SetInt(int propertyID, int newVal)
		{
			doubleProperties[propertyID - 1] = newVal;
		}
		public void SetDouble(int propertyID, double newVal)
		{
			doubleProperties[propertyID - 1] = newVal;
		}
		public void SetBool(int propertyID, bool newVal)
		{
			if (newVal) 
			{
				doubleProperties[propertyID - 1] = 1f ;
			} 
            else 
			{
				doubleProperties [propertyID - 1] = 0f;
			}
		}

        public void SetLevel(int level)
        {
            mLevel = level;
        }
        public int GetLevel()
        {
            return mLevel;
        }
	}
}

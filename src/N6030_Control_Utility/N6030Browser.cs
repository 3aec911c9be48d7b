/*
 * Wraps a driver discovery call and stores up to 100 VISA, serial and slot strings in parallel
 * arrays by instrument index. Refresh must run before NumberFound and the indexed getters give
 * meaningful results.
 */
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	public class N6030Browser
	{
		private Agilent.Api.N6030A.IVI_C.IVI_C_Functions driver;
		string [] visaStringList;
		string [] serialNumberStringList;
		string [] slotNumberStringList;
		int numberFound;

		public N6030Browser() {
			driver = new Agilent.Api.N6030A.IVI_C.IVI_C_Functions();
			visaStringList = new string[100];
			serialNumberStringList = new string[100];
			slotNumberStringList = new string[100];
			numberFound=0;
		}

		public void Refresh() {
			short count=0;
			// A nonzero status is treated as failure and reports zero instruments, so a caller
			// looping up to NumberFound reads no entries.
			if (driver.doDiscovery(100, ref count, visaStringList, serialNumberStringList, slotNumberStringList) !=0) {
				numberFound = 0;
			}
			else {
				numberFound = count;
			}
		}

		public int NumberFound {
			get {return numberFound;}
		}

		public string VisaName(int index) {
			return(visaStringList[index]);
		}
		public string SerialNumber(int index) {
			return(serialNumberStringList[index]);
		}
		public string SlotNumber(int index) {
			return(slotNumberStringList[index]);
		}
	}
}

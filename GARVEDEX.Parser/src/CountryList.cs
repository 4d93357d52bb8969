/*
 * Supplies a fixed list of country names, built anew in each instance's constructor with "Unknown"
 * first and the names after it.
 */
using System.Collections.Generic;

namespace GARVEDEX.Parser
{
	public class CountryList
	{
        /// <summary>
        /// Public and mutable: callers can read or change the list, and each CountryList owns a
        /// separate copy.
        /// </summary>
        public System.Collections.Generic.List<string> country;
        
		public CountryList()
		{
			country = new List<string>();
			// "Unknown" is added first so it sits at index 0, ahead of every real country name.
			// The remaining entries keep the insertion order shown, so each name's index follows
			// from its place in this sequence.
			country.Add("Unknown");
			country.Add("Afghanistan");
			country.Add("Åland Islands");
			country.Add("Albania");
			country.Add("Algeria");
			country.Add("American Samoa");
			country.Add("Andorra");
			country.Add("Angola");
			country.Add("Anguilla");
			country.Add("Antarctica");
			country.Add("Antigua and Barbuda");
			country.Add("Argentina");
			country.Add("Armenia");
			country.Add("Aruba");
			country.Add("Australia");
			country.Add("Austria");
			country.Add("Azerbaijan");
			country.Add("Bahamas");
			country.Add("Bahrain");
			country.Add("Bangladesh");
			country.Add("Barbados");
			country.Add("Belarus");
			country.Add("Belgium");
			country.Add("Belize");
			country.Add("Benin");
			country.Add("Bermuda");
			country.Add("Bhutan");
			country.Add("Bolivia");
			country.Add("Bosnia and Herzegovina");
			country.Add("Botswana");
			country.Add("Bouvet Island");
			country.Add("Brazil");
			country.Add("British Indian Ocean Territory");
			country.Add("Brunei Darussalam");
			country.Add("Bulgaria");
			country.Add("Burkina Faso");
			country.Add("Burundi");
			country.Add("Cambodia");
			country.Add("Cameroon");
			country.Add("Canada");
			country.Add("Cape Verde");
			country.Add("Cayman Islands");
			country.Add("Central African Republic");
			country.Add("Chad");
			country.Add("Chile");
			country.Add("China");
			country.Add("Christmas Island");
			country.Add("Cocos (Keeling) Islands");
			country.Add("Colombia");
			country.Add("Comoros");
			country.Add("Congo");
			country.Add("Congo, The Democratic Republic of The");
			country.Add("Cook Islands");
			country.Add("Costa Rica");
			country.Add("Cote D'ivoire");
			country.Add("Croatia");
			country.Add("Cuba");
			country.Add("Cyprus");
			country.Add("Czech Republic");
			country.Add("Denmark");
			country.Add("Djibouti");
		}
	}
}

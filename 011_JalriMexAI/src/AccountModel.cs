/*
 * Carries a username and password as plain strings, along with the id_cyuser, id_masteruser,
 * id_shop and id_lszd identifiers.
 */
namespace JalriMex.AI
{
	public class AccountModel
	{
		public string username { get; set; }
		public string password { get; set; }
		public string id_cyuser { get; set; }
		public string id_masteruser { get; set; }
		public string id_shop { get; set; }
		public string id_lszd { get; set; }
	}

}

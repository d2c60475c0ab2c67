/*
 * Declares the callback signatures the payment form raises to hand back a member, a bill head with
 * its lines and payments, or a paihao.
 */
using BLL;
using EDI;
using Model;
using System.Collections.Generic;
using System.Windows.Forms;
using Utility;

namespace UI
{
	public partial class FrmPayment : FormBase
	{
		public delegate void TransfDelegate(Member member);

		public delegate void TransfDelegateSks(Td_Pos_1 head, List<Td_Pos_2> body, List<Td_Pos_Sk> sks);

		public delegate void TransfDelegate_Paihao(string paihao);
	}
}

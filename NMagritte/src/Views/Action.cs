/*
 * Within NMagritte.Views, plain Action names this delegate, not System.Action.
 */
using System;

namespace NMagritte.Views
{
	public delegate void Action();
}

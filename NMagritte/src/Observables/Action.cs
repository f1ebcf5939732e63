/*
 * Within NMagritte.Observables, plain Action names this delegate, not System.Action.
 */
using System;

namespace NMagritte.Observables
{
	public delegate void Action();
}

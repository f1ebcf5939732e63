/*
 * Exception the view builders throw when a background build is aborted or fails.
 */
using System;

namespace NMagritte.Views.Builders
{
	public class BuildFailed : Exception
	{
	}
}

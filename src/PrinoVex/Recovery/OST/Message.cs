/*
 * Holds the user-facing message texts as internal string constants: a single-instance warning,
 * result notices, demo-version limits, and confirmation prompts for closing a scanned file or the
 * application.
 */
namespace PrinoVex.Recovery.OST
{
	internal class Message
	{
		internal const string ANOTHER_APP_RUNNING = "Another instance of the application is already running.";

		/// <summary>
		/// Pairs ending in _1 and _2 are halves of one sentence, with a value such as a location
		/// placed between them. The _2 halves begin without a space, so that value must supply its
		/// own trailing separator.
		/// </summary>
		internal const string SUCCESS_MESSAGE_1 = "The OST file selected from ";

		internal const string SUCCESS_MESSAGE_2 = "is recovered successfully.";

		internal const string DEMO_MESSAGE_1 = "This is demo version of ";

		internal const string DEMO_MESSAGE_2 = ". It allows you to preview the emails.";

		internal const string WRONG_FILE_1 = "The selected OST file from the location ";

		internal const string WRONG_FILE_2 = "is invalid.Please select valid OST file.";

		internal const string BUSY_MESSAGE = "Another work in progress, Please wait till it finish.";

		internal const string SELECT_FILE = "Please load/scan the OST file before using the selected export option.";

		internal const string UPGRADE_FULL = "You are currently using the demo version of the product. Please upgrade to full version by clicking the Buy button from menu.";

		internal const string CLOSE_PREV_FILE = "Please close the currently scanned file first.";

		internal const string CLOSE_FILE = "Are you sure you would like to close currently scanned file? Click Yes to close or No to continue.";

		internal const string CANCEL_PREV = "Are you sure you would like to cancel the current activity and close the application? Click Yes to close the product else No to continue.";

		internal const string EXIT_APP = "Are you sure you would like to close the application? Click Yes to close or No to continue.";
	}
}

namespace CYLATRO.Wawi.Contracts.Windows.MessageBox
{
    /// <summary>
    /// How a message that the user may hide (named by its <see cref="CYLATRO.Data.Contracts.Keys.MessageBoxAutoHideKey" />)
    /// is hidden.
    /// </summary>
    public enum MessageBoxAutoHideMode
    {
        /// <summary>Once hidden, the message stays hidden.</summary>
        TimerForever,

        /// <summary>The message closes itself after a count-down that the user can stop.</summary>
        CountDownStop,

        /// <summary>The user may switch the message off for himself.</summary>
        DEACTIVATE_USER,

        /// <summary>The user may hide the message as long as its text stays the same.</summary>
        SameMessage,

        /// <summary>The user may switch the message off under its key.</summary>
        DeactivatableWithKey,

        /// <summary>The user may hide the message; it is hidden under its key from then on.</summary>
        Automatically,

        /// <summary>The user may hide the message under its key; hidden, it answers with its default button.</summary>
        NotDefaultButton,

        /// <summary>The user may hide the message under its key; hidden, it answers with the default option that he configured.</summary>
        AutomaticallyAnswerWithConfiguredDefaultOption,

        /// <summary>The user may hide the message under its key; hidden, it answers Yes (the transfer overview's questions).</summary>
        Yes,

        /// <summary>The user may hide the message under its key once he has answered it with its default button (the transfer editor's questions).</summary>
        UntilDialogIsAccepted,

        /// <summary>The user may hide the message under its key in his settings; hidden, it answers with its default result (the shipping window's label cancellation).</summary>
        UserSetting,

        /// <summary>The user may hide the message under its key when he closes it (the eBay listing import's hint on the description extraction).</summary>
        Close,

        /// <summary>The message closes itself after a while (the fulfilment billing's success messages).</summary>
        ByTimeout,

        /// <summary>The user may hide the message under its key; hidden, it answers with its default result (the eBay order creation's question on sales without checkout).</summary>
        IdentityCheck,

        /// <summary>The user may hide the message under its key (the purchase list's note on inactive articles).</summary>
        Key
    }
}

Update notes.

/*
 * Wraps one IduUploadEntity queue row as an upload item. Its fields are read straight from the
 * entity; only the attempt counter writes back to it, and the validity flags live on the wrapper.
 * Identity is the queue id: two items are equal when their QueueId matches, and the hash code is
 * that id, so hashed collections treat items for the same queue row as one.
 */
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database.Entities.Amazon;
using System;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.amazon.DocumentUpload;

internal class IduUpload : IIduPdfUpload, IAmazonPdfUpload, IZipData, IEquatable<IduUpload>
{
	private readonly IduUploadEntity _entity;
	public bool IsFilesizeValid { get; set; } = true;

	private bool _isValid = true;

	public IduUpload(IduUploadEntity entity)
	{
		this._entity = entity;
	}

	public override bool Equals(object obj)
	{
		if (obj is null) return false;
		if (ReferenceEquals(this, obj)) return true;
		if (obj.GetType() != GetType()) return false;

		return Equals((IduUpload)obj);
	}

	public override int GetHashCode()
	{
		return this.QueueId;
	}

	public int QueueId => this._entity.IduUploadQueueId;
	public int FileId => this._entity.FileId.GetValueOrDefault();
	public bool IsValid
	{
		// Valid only when the item was not marked invalid, passed the size check and holds at
		// least one byte of data; the setter changes only the first of these.
		get => _isValid && IsFilesizeValid && FileExists;
		set => _isValid = value;
	}

	/// <summary>
	/// Null data makes the lifted comparison false, so a missing file and an empty one are treated
	/// the same.
	/// </summary>
	public bool FileExists => Data?.Length > 0;
	public string Filename => this._entity.FileName;
	public byte[] Data => this._entity.Data;
	public int BelegId => this._entity.BelegId;

	public int Versuche
	{
		get => _entity.UploadVersuche;
		set => _entity.UploadVersuche = value;
	}

	/// <summary>
	/// A Rechnung returns its own number; any other type returns the number of the receipt it
	/// refers to.
	/// </summary>
	public string Rechnungsnummer => this.Belegtyp == AmazonUploadQueueBelegtyp.Rechnung
		? this._entity.Belegnummer
		: this._entity.Bezugsbelegnummer;

	public string Belegnummer => this._entity.Belegnummer;
	public int UserId => this._entity.UserId;
	public AmazonUploadQueueBelegtyp Belegtyp => (AmazonUploadQueueBelegtyp)this._entity.Belegtyp;

	public string DocumentType => Belegtyp == AmazonUploadQueueBelegtyp.Rechnung ? "Invoice" : "CreditNote";
	public string OrderId => this._entity.OrderId;

	public bool Equals(IduUpload other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;

		return this.QueueId == other.QueueId;
	}
}
